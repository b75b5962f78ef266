/*
 * A bordered panel that shows a message and, in long-operation mode, a progress bar and a Cancel
 * button. Setting Text copies it into the label. Every resize reruns DoLayout_, which places the
 * children for the current mode. Clicking Cancel raises the Cancel event through OnCancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using GuiClr.Client.ViewControls;
using GuiClr.Base;

namespace GuiClr.Client.ConnectionMgmt
{
    internal class WaitSpinner : System.Windows.Forms.Control
    {
        private bool m_bLongOperation;
        private readonly GuiClr.Base.Controls.Label m_label;
        private readonly ProgressBar m_bar;
        private readonly System.Windows.Forms.Button m_cancelButton;

        public event VoidHandler Cancel;

        public float PercentComplete
        {
            set
            {
                // The fraction is scaled by 1000 and truncated, so 0.5 becomes 500 and 0.9999
                // becomes 999. ProgressBar.Value throws ArgumentOutOfRangeException for results
                // outside the bar's Minimum to Maximum range.
                m_bar.Value = ((int)(value * 1000));
            }
        }

        protected void OnCancel()
        {
            // The handler is copied first, so it cannot become null between the check and the call
            // if the last subscriber unsubscribes in between.
            VoidHandler handler = Cancel;
            if (handler != null)
            {
                handler();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            g.Clear(SystemColors.Window);
            // DrawRectangle covers width + 1 pixels, so subtracting 1 keeps the whole border
            // inside the control.
            g.DrawRectangle(SystemPens.ControlDarkDark, 0, 0, this.Width - 1, this.Height - 1);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.m_label.Text = Text;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            DoLayout_();
        }

        private void DoLayout_()
        {
            // Long mode puts Cancel in the bottom-right corner, inset by the control buffer, and
            // the bar across the top. The label fills the gap between them.
            if (m_bLongOperation)
            {
                Point point = new Point(
                    (Width - GuiClr.Layout.s_controlBuffer - m_cancelButton.Width),
                    (Height - GuiClr.Layout.s_controlBuffer - m_cancelButton.Height));

                m_cancelButton.Location = point;

                Rectangle barBounds = new Rectangle(
                    GuiClr.Layout.s_formBufferLarge,
                    GuiClr.Layout.s_controlBufferLarge,
                    (Width - GuiClr.Layout.s_formBufferLarge * 2),
                    m_bar.Height);

                m_bar.Bounds = barBounds;

                // The label starts 1 below the bar and is 3 shorter than the gap, so it ends 2
                // above Cancel. For example, with the bar bottom at 30 and Cancel's top at 100,
                // the label has y 31, height 67 and ends at 98.
                int neg = -2 - 1 - m_bar.Bottom;

                Rectangle newBounds = new Rectangle(
                    1,
                    m_bar.Bottom + 1,
                    (Width - 2),
                    m_cancelButton.Top + neg);

                m_label.Bounds = newBounds;
            }
            else
            {
                // Otherwise the label fills everything inside the 1-pixel border drawn in OnPaint.
                Rectangle bounds = new Rectangle(
                    1,
                    1,
                    (Width - 2),
                    (Height - 2));

                m_label.Bounds = bounds;
            }
        }

        private void OnCancelClick_(System.Object sender, System.EventArgs e)
        {
            OnCancel();
        }

        protected override void Dispose(Boolean b)
        {
            if (b)
            {
                m_cancelButton.Dispose();
                m_bar.Dispose();
                m_label.Dispose();
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

}
