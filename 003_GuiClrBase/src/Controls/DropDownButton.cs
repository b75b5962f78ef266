/*
 * Renders a button that opens its ContextMenuStrip on mouse down and keeps a pressed look until
 * that menu closes. Hover and pressed flags, set by mouse and menu events, drive OnPaint. OnPaint
 * uses visual-style renderers when ComboBoxRenderer reports support and classic ControlPaint
 * drawing otherwise. With an Image assigned it draws a push button with the image centred; without
 * one it draws a combo-box drop-down arrow.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace GuiClr.Base.Controls{
  public class DropDownButton: Control{
    private Bitmap  m_image;
    private bool    m_hot;
    private bool    m_pressed;

    public DropDownButton(){
      m_hot               = false;
      m_pressed           = false;
    }

    private void DisposeManaged_(){
    }

    private void DisposeUnmanaged_(){
    }

    protected override void OnMouseEnter(EventArgs e){
      m_hot     = true;
      Invalidate();
    }
    protected override void OnMouseLeave(EventArgs e){
      m_hot     = false;
      Invalidate();
    }

    /// <summary>
    /// The menu opens at the control's bottom-left corner, converted to screen coordinates. Without
    /// a ContextMenuStrip a press changes nothing.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e){
      Point   point;
      if(ContextMenuStrip!=null){
        point               = new Point(0, Height);
        point               = PointToScreen(point);
        ContextMenuStrip.Show(point);
        // m_pressed stays true until the strip's Closed event reaches OnContextMenuStripClosed_.
        m_pressed           = true;
        Invalidate(); 
      }
    }

    protected override void OnPaint(PaintEventArgs e){
      ButtonState ButtonState;
      ComboBoxState   ComboBoxState;
      PushButtonState PushButtonState;
      int   y,x;
      Rectangle   ClientBounds,ClientRect;

      if(ComboBoxRenderer.IsSupported){
        if(Image!=null){
                    // Determine the dropdown button state
          PushButtonState = PushButtonState.Normal;
          // State priority is Disabled, then Pressed, then Hot, then Normal.
          if(!Enabled){
            PushButtonState = PushButtonState.Disabled;
          }else if(m_pressed){
            PushButtonState = PushButtonState.Pressed;
          }else{
            PushButtonState = (m_hot) ? PushButtonState.Hot : PushButtonState;
          }

          // Draw the dropdown button
          Rectangle r               = ClientRectangle;
          ButtonRenderer.DrawButton(e.Graphics, r, PushButtonState);
        }else{
          // Determine the dropdown button state
          ComboBoxState             = ComboBoxState.Normal;
          if(!Enabled){
            ComboBoxState           = ComboBoxState.Disabled;
          }else if(m_pressed){
            ComboBoxState           = ComboBoxState.Pressed;
          }else{
            ComboBoxState           = (m_hot) ? ComboBoxState.Hot : ComboBoxState;
          }

          // Draw the dropdown button
          ClientBounds              = ClientRectangle;
          ComboBoxRenderer.DrawDropDownButton(e.Graphics, ClientBounds, ComboBoxState);
        }
      }else{
        // Determine the dropdown button state
        ButtonState            = ButtonState.Normal;
        // Classic drawing has no hot state, so hovering leaves its look unchanged.
        if(!Enabled){
          ButtonState          = ButtonState.Inactive;
        }else{
          ButtonState          = (m_pressed) ? ButtonState.Pushed : ButtonState;
        }

        // Draw the dropdown button
        if(Image!=null){
          ClientRect            = ClientRectangle;
          ControlPaint.DrawButton(e.Graphics, ClientRect, ButtonState);
        }else{
          ClientBounds          = ClientRectangle;
          ControlPaint.DrawComboButton(e.Graphics, ClientBounds, ButtonState);
        }
      }
      if(Image!=null){
        Size  imageSize= Image.Size;
        // Centres the image with a one-pixel shift up and left. A 24x24 control and a 16x16 image
        // give x = 12 - 8 - 1 = 3 and y = 3.
        y=Height / 2;
        x=Width / 2;
        e.Graphics.DrawImage(Image, x-imageSize.Width / 2-1, y-imageSize.Height / 2-1);
      }
    }
    public Bitmap Image{get{return m_image;} set{m_image=value;}}

    /// <summary>
    /// Subscribes to Closed on each newly assigned strip, so the pressed look clears when that menu
    /// closes.
    /// </summary>
    protected override void OnContextMenuStripChanged(EventArgs e){
      if(ContextMenuStrip!=null){
        ContextMenuStrip.Closed += OnContextMenuStripClosed_;
      }
    }

    /// <summary>
    /// Repaints so the disabled look appears or disappears at once.
    /// </summary>
    protected override void OnEnabledChanged(EventArgs e){
      base.OnEnabledChanged(e);
      Invalidate();
    }

    private void OnContextMenuStripClosed_(object sender, ToolStripDropDownClosedEventArgs e){
      m_pressed= false;
      Invalidate();
    }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // With disposing true, the return inside try skips the unmanaged path while finally still
      // calls base.Dispose(true). Otherwise DisposeUnmanaged_ runs before base.Dispose(false).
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
