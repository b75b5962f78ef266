/*
 * Shows its Text centred in a borderless, taskbar-less box in tooltip colours, without taking
 * activation when shown. Setting Text measures the string and resizes the form, and the resize
 * invalidates it. OnPaint then fills the background, draws a one-pixel frame and centres the text
 * with the StringFormat built in Construct_.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

namespace GuiClr.Base.Controls
{
    public class PopupTip : Form
    {
        #region Construct / Destruct

        public PopupTip()
        {
            bool bConstructed = false;

            // If Construct_ throws, the base form is disposed before the exception leaves the
            // constructor.
            try
            {
                Construct_();

                bConstructed = true;
            }
            finally
            {
                if (bConstructed == false)
                {
                    base.Dispose(true);
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion

        #region Event handlers

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Width and height are reduced by one so the frame drawn below lies inside the client
            // area, since DrawRectangle covers one extra pixel to the right and bottom.
            e.Graphics.FillRectangle(SystemBrushes.Info, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);

            e.Graphics.DrawRectangle(SystemPens.InfoText, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);

            RectangleF textRect = this.ClientRectangle;

            e.Graphics.DrawString(this.Text, this.Font, SystemBrushes.InfoText, textRect, m_pStringFormat);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Repaints the whole form so the centred text follows the new size.
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            Graphics pGraphics = this.CreateGraphics();

            if (pGraphics != null)
            {
                SizeF rect = pGraphics.MeasureString(this.Text, this.Font);
                // Adds 4 px of padding each way: a measured 80.3 by 15.2 becomes an 84 by 19 form
                // after truncation.
                rect.Width += 4.0f;
                rect.Height += 4.0f;

                this.Size = new Size((int)rect.Width, (int)rect.Height);

                pGraphics.Dispose();
            }

            Invalidate();
        }
        #endregion

        #region Properties

        protected override bool ShowWithoutActivation
        {
            get
            {
                // Returning true lets the form be shown without taking focus from the active
                // window.
                return true;
            }
        }
        #endregion

        #region Construct / Destruct

        private void Construct_()
        {
            // Double buffering, with all painting done in WM_PAINT, avoids flicker from a separate
            // background erase.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;

            m_pStringFormat = new StringFormat(StringFormat.GenericDefault);
            m_pStringFormat.Alignment = StringAlignment.Center;
            m_pStringFormat.LineAlignment = StringAlignment.Center;
        }

        private void Destruct_()
        {
            Module1.fmi(ref m_pStringFormat);
        }
        #endregion

        StringFormat m_pStringFormat;
    }
}
