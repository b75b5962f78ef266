namespace NativeHandles
{
  // The Dispose(bool) halves of ModelBackedControl and SiteBackedControl, as ViewControlBase3's:
  // the subclass is detached on Dispose only, then the model storage Initialize allocated is freed
  // once; the callback list goes with the model.
  internal abstract partial class ModelBackedControl
  {
    protected virtual unsafe void Dispose( bool disposing ) {
      if( disposing ) {
        OnDetach_( );
      }
      Module1.FreeAuto(ref m_pModel);
      m_pCbList = null;
    }
  }

  internal abstract partial class SiteBackedControl
  {
    protected virtual unsafe void Dispose( bool disposing ) {
      if( disposing ) {
        OnDetach_( );
      }
      Module1.FreeAuto(ref m_pModel);
      m_pCbList = null;
    }
  }
}
