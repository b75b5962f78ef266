/*
 * A custom-drawn button whose look comes entirely from two paint events. On each repaint it raises
 * ButtonPaintBackground and then ButtonPaint, passing the graphics, client size, hot and pressed
 * flags, and fore and back colours. Mouse enter, leave, down and up flip the two flags and
 * invalidate only when a flag changes, so handlers always see the current state. Click and
 * MouseClick are raised from the mouse-up handler rather than by the base control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Base.Controls
{
    public class FlatButton : System.Windows.Forms.Control
    {
        public event ButtonPaintHandler ButtonPaintBackground;
        public event ButtonPaintHandler ButtonPaint;

        /// <summary>
        /// True while the pointer is over the control; set on enter and cleared on leave.
        /// </summary>
        bool m_bHot;
        /// <summary>
        /// True from any mouse-button press until its release.
        /// </summary>
        bool m_bPressed;

        public FlatButton()
        {
            m_bHot = false;
            m_bPressed = false;
            Construct_();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!m_bHot)
            {
                m_bHot = true;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (m_bHot)
            {
                m_bHot = false;
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!m_bPressed)
            {
                m_bPressed = true;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_bPressed)
            {
                m_bPressed = false;
                Invalidate();

                // Click is only raised when the press is released on the button.
                base.OnMouseClick(e);
                // The base versions are called directly because this class's own OnMouseClick and
                // OnClick overrides do nothing.
                base.OnClick(new EventArgs());
            }
        }

        /// <summary>
        /// Left empty so the framework's own mouse-up click dispatch raises no event; the only
        /// MouseClick and Click come from the base calls in OnMouseUp.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
        }

        protected override void OnClick(EventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Color backgroundBackColor = BackColor;
            Color backgroundForeColor = ForeColor;
            Size backgroundSize = ClientSize;
            // Each pass gets fresh copies of the colours and size, read from the properties, so
            // anything the background handler writes to its ref arguments never reaches
            // ButtonPaint or the control.
            ButtonPaintHandler paintBackground = ButtonPaintBackground;
            if (paintBackground != null)
            {
                paintBackground(e.Graphics, ref backgroundSize, m_bHot, m_bPressed, ref backgroundForeColor, ref backgroundBackColor);
            }

            Color backColor = BackColor;
            Color foreColor = ForeColor;
            Size size = ClientSize;
            ButtonPaintHandler paint = ButtonPaint;
            if (paint != null)
            {
                paint(e.Graphics, ref size, m_bHot, m_bPressed, ref foreColor, ref backColor);
            }
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            Invalidate();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            Invalidate();
        }

        void Construct_()
        {
            // Double buffering with all painting done in WM_PAINT avoids flicker from a separate
            // background erase; SupportsTransparentBackColor lets BackColor carry alpha.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        void Destruct_()
        {
        }

        protected override void Dispose(bool bDisposing)
        {
            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(bDisposing);
            }
        }
    }
}
