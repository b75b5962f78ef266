/*
 * Bundles one layout row: a label, a control, an optional trailing label, a visibility flag and
 * layout flags. The shorter constructors set the flags to zero and the trailing label to null.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GuiClr {
  public struct LayoutGroup_t {
    public Control pLabel;
    public Control pControl;
    public Control pPostLabel;
    public bool bVisible;
    public LayoutFlags_t layoutFlags;

    /// <summary>
    /// The bool is marked to marshal as a single byte.
    /// </summary>
    public LayoutGroup_t(Control pLabel_, Control pControl_, Control pPostLabel_, [MarshalAs(UnmanagedType.U1)] bool bIsVisible, LayoutFlags_t layoutFlags_) {
      pLabel = pLabel_;
      pControl = pControl_;
      pPostLabel = pPostLabel_;
      bVisible = bIsVisible;
      layoutFlags = layoutFlags_;
    }

    public LayoutGroup_t(Control pLabel_, Control pControl_, Control pPostLabel_, [MarshalAs(UnmanagedType.U1)] bool bIsVisible) {
      pLabel = pLabel_;
      pControl = pControl_;
      pPostLabel = pPostLabel_;
      bVisible = bIsVisible;
      layoutFlags = 0;
    }

    public LayoutGroup_t(Control pLabel_, Control pControl_, [MarshalAs(UnmanagedType.U1)] bool bIsVisible) {
      pLabel = pLabel_;
      pControl = pControl_;
      pPostLabel = null;
      bVisible = bIsVisible;
      layoutFlags = 0;
    }
  }
}
