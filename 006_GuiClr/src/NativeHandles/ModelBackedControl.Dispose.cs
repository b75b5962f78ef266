using System;
using System.Runtime.InteropServices;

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
      if( m_pModel != null ) {
        Marshal.FreeHGlobal( (IntPtr)m_pModel );
        m_pModel = null;
      }
      m_pCbList = null;
    }
  }

  internal abstract partial class SiteBackedControl
  {
    protected virtual unsafe void Dispose( bool disposing ) {
      if( disposing ) {
        OnDetach_( );
      }
      if( m_pModel != null ) {
        Marshal.FreeHGlobal( (IntPtr)m_pModel );
        m_pModel = null;
      }
      m_pCbList = null;
    }
  }
}
