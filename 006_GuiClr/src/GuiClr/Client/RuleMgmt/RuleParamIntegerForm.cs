/*
 * Dialog for entering one integer in a NumericUpDown, with optional text before and after it.
 * IntegerValue converts between int and the control's decimal value and swallows conversion and
 * range errors. PreString and PostString relabel and re-run the layout. TextChanged_ enables OK
 * only while the value stays within the control's bounds. DoLayout_ sizes the client area to fit
 * the row of controls and anchors the buttons at the bottom right; it runs on load and after every
 * label change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Client.RuleMgmt
{
    using g = Client.ClientCommon;

    internal class RuleParamIntegerForm : Form
    {
        #region Interface

        public int IntegerValue
        {
            get
            {
                // Starts at 0 so that a failed conversion returns 0.
                int i = 0;
                try
                {
                    // decimal.ToInt32 truncates toward zero (7.9 gives 7, -7.9 gives -7) and
                    // throws OverflowException outside the int range; that exception is caught, so
                    // the getter then returns 0.
                    i = decimal.ToInt32(m_numeric.Value);
                }
                catch(Exception)
                {
                }
                return i;
            }
            set
            {
                // NumericUpDown rejects a value outside Minimum..Maximum with
                // ArgumentOutOfRangeException; it is swallowed here, so the previous value stays
                // in place.
                try
                {
                    decimal d = value;
                    m_numeric.Value = d;
                }
                catch (Exception)
                {
                }
            }
        }

        public string PreString
        {
            set
            {
                m_preLabel.Text = value;
                // Layout is redone because the label widths feed into the form width and into the
                // position of the numeric control.
                DoLayout_();
            }
        }

        public string PostString
        {
            set
            {
                m_postLabel.Text = value;
                DoLayout_();
            }
        }

        public NumericUpDown IntegerControl
        {
            get
            {
                return m_numeric;
            }
        }

        #endregion

        #region Event Handling

        protected override void OnLoad(EventArgs e)
        {
            // Layout runs before base.OnLoad so that handlers of the Load event already see the
            // final sizes and positions.
            DoLayout_();

            base.OnLoad(e);
        }

        private void TextChanged_(object b, EventArgs e)
        {
            // OK is enabled only when Minimum <= Value <= Maximum; both bounds are inclusive, so a
            // value equal to either one is accepted.
            decimal min = m_numeric.Minimum;
            if(m_numeric.Value < min)
            {
                m_okButton.Enabled = false;
            }
            else
            {
                decimal max = m_numeric.Maximum;
                if(m_numeric.Value > max)
                {
                    m_okButton.Enabled = false;
                }
                else
                {
                    m_okButton.Enabled = true;
                }
            }
        }

        #endregion

        #region Implementation

        private void DoLayout_()
        {
            // The numeric control sits s_formBuffer from the top; the labels are then aligned to
            // it.
            m_numeric.Top  = GuiClr.Layout.s_formBuffer;
            int w1 = m_postLabel.Width  + m_preLabel.Width;
            int w2 = m_numeric.Width    + w1;
            int w3 = GuiClr.Layout.s_controlBuffer + GuiClr.Layout.s_formBuffer;
            // Example: with numeric width 100, label widths 40 and 60, and buffers 4 and 8, w3 =
            // 12 and w = 24 + 200 = 224, then raised to u_minimum_control_width if that is larger.
            int w = (w3*2) + w2;

            // Height is always the fixed minimum; only the width grows with the content.
            Size cs = new Size(Math.Max(w, (int)g.u_minimum_control_width), (int)g.u_minimum_control_height);
            ClientSize = cs;

            GuiClr.Layout.Position(m_preLabel, GuiClr.Layout.s_formBuffer, GuiClr.Layout.VCenter(m_preLabel, m_numeric));

            // Set only after the pre label is placed, because it depends on m_preLabel.Right.
            m_numeric.Left = m_preLabel.Right + GuiClr.Layout.s_controlBuffer;

            GuiClr.Layout.Position(m_postLabel, m_numeric.Right + GuiClr.Layout.s_controlBuffer, m_preLabel.Top);

            // Buttons are placed after ClientSize is assigned so they sit against the new
            // bottom-right corner; OK goes to the left of Cancel.
            GuiClr.Layout.PositionAtBottomRight(m_cancelButton, this);
            GuiClr.Layout.PositionLeftOf(m_okButton, m_cancelButton);
        }

        private void Destruct_()
        {
            Controls.Clear();
        }

        /// <summary>
        /// Clearing Controls first keeps the base from disposing the children. The finally blocks
        /// then dispose all five even if an earlier step throws. The finalizer path only calls the
        /// base.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if(b)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_cancelButton.Dispose();
                        m_okButton.Dispose();
                        m_postLabel.Dispose();
                        m_preLabel.Dispose();
                        m_numeric.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Its Minimum and Maximum govern both the IntegerValue setter and whether OK is enabled.
        /// </summary>
        private readonly NumericUpDown m_numeric;
        private readonly Label         m_preLabel;
        private readonly Label         m_postLabel;
        private readonly Button        m_okButton;
        private readonly Button        m_cancelButton;

        #endregion
    }
}
