/*
 * ListView with optimized double buffering and all painting done during WM_PAINT, reducing
 * flicker. A failure while setting styles disposes the control.
 */
using System.Windows.Forms;

namespace GuiClr.Base.Controls{
    public class FlickerFreeListView: ListView{
        public FlickerFreeListView(){
            bool        bSucceeded  = false;
            try{
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                bSucceeded                = true;
            }finally{
                if(!bSucceeded) Dispose(true);
            }
        }
    }
}
