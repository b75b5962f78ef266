// The native half of CategoryTreeView: both dispose paths end in OnNativeFinalizer_, which frees the
// native block the tree owns (m_pNativeImpl) once.
namespace GuiClr.ControlTemplates
{
  internal partial class CategoryTreeView
  {
    private unsafe void OnNativeFinalizer_()
    {
      Module1.FreeAuto(ref m_pNativeImpl);
    }
  }
}
