/*
 * Panel that paints itself through optimized double buffering, with all painting done in WM_PAINT,
 * to reduce flicker on redraw.
 */
using System.Windows.Forms;

namespace GuiClr.Base.Controls{
  public class DoubleBufferPanel: Panel{
    public DoubleBufferPanel(){
      bool        bSucceeded  = false;
      try{
        this.SetStyle(ControlStyles.UserPaint, true);
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        bSucceeded                = true;
      }finally{
        if(!bSucceeded) Dispose(true);
      }
    }
  }
}
