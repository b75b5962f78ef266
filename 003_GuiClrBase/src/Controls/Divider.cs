/*
 * Draws a labelled separator: the control's Text at the left edge, vertically centred on a gray
 * line that runs from the end of the text to the right edge. It reuses the SplitBar geometry as a
 * fixed, non-draggable bar whose height matches one line of text. The middle of the bar is read
 * back from BarRect when painting.
 */
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GuiClr.Base.Controls{
  public class Divider: SplitBar{
    public Divider(){
      // If any setup step throws, the finally block disposes the half-built control before the
      // exception propagates.
      bool      bSucceeded      = false;
      try{
        Movable               = false;
        Orientation           = Orientation.Vertical;
        // One line of text in the current Font sets both the control height and the bar thickness.
        // With a height of 13, UpdateLocation_ gets min 6 and max 7, so the offset is 0 and the
        // bar fills the control.
        Size        barRect   = TextRenderer.MeasureText("M", Font);
        Height                = barRect.Height;
        BarSize               = barRect.Height;
        Value                 = 0.5f;
        bSucceeded            = true;
      }finally{
        if(!bSucceeded) Dispose(true);
      }
    }

    private void DisposeManaged_(){
    }

    private void DisposeUnmanaged_(){
    }

    protected override void OnPaint(PaintEventArgs e){
      PaintEventArgs  paintEventArgs = e;
      Color   backColor             = BackColor;
      paintEventArgs.Graphics.Clear(backColor);
      // In horizontal orientation only the background is cleared.
      if(!Horizontal_){
        Size            clientSize  = ClientSize;
        Rectangle       barRect     = BarRect;
        int             half        = (barRect.Bottom - barRect.Top) / 2;
        int             middle      = barRect.Top + half;
        Size            maxSize     = new Size(int.MaxValue, int.MaxValue);
        Size            textSize    = TextRenderer.MeasureText(Text, Font, maxSize, TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix);
        Color           foreColor   = SystemColors.ControlText;
        Point           location    = new Point(0, middle - textSize.Height / 2);
        TextRenderer.DrawText(paintEventArgs.Graphics, Text, Font, location, foreColor, TextFormatFlags.NoClipping);
        paintEventArgs.Graphics.DrawLine(SystemPens.GrayText, textSize.Width, middle, clientSize.Width, middle);
      }
    }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if(disposing){
        try {
          DisposeManaged_();
          return;
        }
        finally{
          base.Dispose(disposing: true);
        }
      }
      try{
        DisposeUnmanaged_();
      }
      finally{
        base.Dispose(false);
      }
    }
  }
}
