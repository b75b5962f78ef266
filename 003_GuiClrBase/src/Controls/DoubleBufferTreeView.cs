/*
 * Subclasses TreeView to hold an offscreen Bitmap and its Graphics, sized to the control. OnResize
 * rebuilds both whenever the size changes and then invalidates the whole tree, and disposal
 * releases them through Clean_.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GuiClr.Base.Controls{
  public class DoubleBufferTreeView: System.Windows.Forms.TreeView{
    private bool      m_bPreventFlicker;
    private Bitmap    m_bitmap;
    private Graphics  m_graphics;

    public DoubleBufferTreeView(){
    }

    private void DisposeManaged_(){
      DisposeUnmanaged_();
    }

    private void DisposeUnmanaged_(){
      Clean_();
    }

    protected override void OnResize(EventArgs e){
      Bitmap  bitmap;

      Bitmap  bitmap2 = m_bitmap;
      // Rebuilds only when no bitmap exists or the size differs. Zero-size states are skipped,
      // since a Bitmap needs positive dimensions.
      if(bitmap2==null || bitmap2.Width!= base.Width || m_bitmap.Height!= base.Height){
        if(base.Width>0 && base.Height>0){
          // The old bitmap and Graphics are disposed before they are replaced.
          Clean_();
          bitmap      = new Bitmap(base.Width, base.Height);
          m_bitmap    = bitmap;
          m_graphics  = Graphics.FromImage(bitmap);
          Color   backColor=BackColor;
          m_graphics.Clear(backColor);
          Paint_();
        }
      }
    }

    private void Paint_(){
      base.Invalidate();
    }

    private void Clean_(){
      if(m_bitmap!= null){
        m_bitmap.Dispose();
      }
      if(m_graphics!= null){
        m_graphics.Dispose();
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // Either path ends in Clean_, because DisposeManaged_ calls DisposeUnmanaged_.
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
