/*
 * A panel that hosts a Spinner followed by an auto-sized Label showing the control's Text, both
 * centred vertically. Text and size changes copy the text to the label and rerun DoLayout_.
 * DoLayout_ puts the spinner one form buffer in from the left and the label beside it. ResizeToFit
 * sets the control's size from the spinner and label sizes plus caller buffers, and the resize
 * then relays out the children. OnPaint fills with BackColor and, by default, draws a one-pixel
 * border.
 */
using System.Windows.Forms;
using System.Drawing;
using GuiClr.Res;
using System;

namespace GuiClr.Base.Controls
{
    public class SpinnerLabel : Control
    {
        public SpinnerLabel()
        {
            bool bConstructed = false;
            try
            {
                Construct_();
                bConstructed = true;
            } finally
            {
                if (!bConstructed)
                {
                    base.Dispose(true);
                }
            }
        }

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
                // Only the disposing path releases the child spinner and label; finalization goes
                // straight to the base.
                base.Dispose(false);
            }
        }

        //-------------------------------------------

        public bool DrawBorder
        {
            set
            {
                // Repainting happens only when the value actually changes.
                if (m_bDrawBorder != value)
                {
                    m_bDrawBorder = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// For example, a 16x16 spinner, a preferred label size of 80x13 and buffers of 4 and 2
        /// give a width of s_formBuffer + 8 + 96 and a height of 4 + 16 = 20. The extra
        /// s_formBuffer matches the spinner's left inset in DoLayout_.
        /// </summary>
        public void ResizeToFit(int horizontalBuffer, int verticalBuffer)
        {
            Size labelSize = m_pLabel.PreferredSize;
            int height = Math.Max(m_pSpinner.Height,labelSize.Height);
            int width = m_pSpinner.Width + labelSize.Width;
            Size=new Size(GuiClr.Layout.s_formBuffer + horizontalBuffer * 2 + width,verticalBuffer * 2 + height);
        }

        //-------------------------------------------

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color colour = BackColor;
            e.Graphics.Clear(colour);
            if(m_bDrawBorder)
            {
                // Width and height are reduced by one so the right and bottom edges of the outline
                // fall inside the client area.
                e.Graphics.DrawRectangle(
                                        SystemPens.ControlText,
                                        0,
                                        0,
                                        ClientSize.Width - 1,
                                        ClientSize.Height - 1
                                    );
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The text is forwarded to the inner label, and the layout is redone because the
            // label's auto size may have changed.
            m_pLabel.Text = Text;
            DoLayout_();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Relaying out on resize keeps both children vertically centred.
            DoLayout_();
        }

        //-------------------------------------------

        private void Construct_()
        {
            SetStyle(ControlStyles.UserPaint,true);
            SetStyle(ControlStyles.AllPaintingInWmPaint,true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer,true);
            m_bDrawBorder = true;
            BackColor = SystemColors.Window;
            m_pSpinner = new Spinner();
            m_pLabel=new System.Windows.Forms.Label();
            m_pLabel.TextAlign=ContentAlignment.MiddleLeft;
            m_pLabel.AutoSize = true;
            Controls.Add(m_pSpinner);
            Controls.Add(m_pLabel);
            // The spinner and label must exist before this first layout, because DoLayout_ reads
            // their sizes.
            DoLayout_();
        }

        private void Destruct_()
        {
            if (m_pSpinner != null)
            {
                m_pSpinner.Dispose();
                m_pSpinner = null;
            }
            if (m_pLabel != null)
            {
                m_pLabel.Dispose();
                m_pLabel = null;
            }
        }

        private void DoLayout_()
        {
            Size clientSize = ClientSize;
            // Centring uses integer division, so a client height of 30 and a spinner height of 16
            // give y = 7.
            Point spinnerLocation = new Point(GuiClr.Layout.s_formBuffer,(ClientSize.Height - m_pSpinner.Height) / 2); 
            m_pSpinner.Location = spinnerLocation; 
            Point labelLocation = new Point(GuiClr.Layout.Beside(m_pSpinner),(clientSize.Height - m_pLabel.Height) / 2);
            m_pLabel.Location = labelLocation;
            Invalidate();
        }

        //-------------------------------------------

        private Spinner m_pSpinner;
        private System.Windows.Forms.Label m_pLabel;
        private bool m_bDrawBorder;
    };
}
