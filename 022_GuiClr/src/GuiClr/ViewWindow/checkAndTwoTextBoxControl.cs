/*
 * A compound control that lays out a checkbox and two unsigned numeric boxes in one row. The boxes
 * are enabled only while the checkbox is checked. LeftVal and RightVal read and write the box text
 * as UInt32 through ParseText_.
 */
using System;
using System.Windows.Forms;
using GuiClr.Base.Helpers;
using GuiClr.Forms;
using GuiClr.Base.Controls;
using CheckBox = System.Windows.Forms.CheckBox;

namespace GuiClr.ViewWindow
{
    public class CheckAndTwoTextBoxControl : Control
    {
        private CheckBox m_pCheckBox;
        private NumericTextBox m_pLeftTextBox;
        private NumericTextBox m_pRightTextBox;

        public CheckAndTwoTextBoxControl()
        {
            // Set only when construction finishes. If any step throws first, the finally disposes
            // the partly built control before the exception continues.
            bool bDisposeInTry = false;
            try
            {
                Padding = new Padding(0, 0, 0, 0);

                m_pCheckBox = new CheckBox();
                m_pLeftTextBox = new NumericTextBox();
                m_pLeftTextBox.SignedNumbers = false;
                m_pLeftTextBox.Text = "100";
                m_pRightTextBox = new NumericTextBox();
                m_pRightTextBox.SignedNumbers = false;
                m_pRightTextBox.Text = "10000";

                Controls.Add(m_pCheckBox);
                Controls.Add(m_pLeftTextBox);
                Controls.Add(m_pRightTextBox);
                // Both boxes start disabled to match the unchecked checkbox. OnCheckedChanged_
                // keeps them in step from then on.
                m_pLeftTextBox.Enabled = false;
                m_pRightTextBox.Enabled = false;

                m_pCheckBox.CheckedChanged += OnCheckedChanged_;

                GuiClr.Layout.Position(m_pCheckBox, 0, 0);
                // Each box sits 4 px right of the control before it and shares the checkbox's top.
                // ClientSize is then taken from the last box's right and bottom edges, so the
                // control fits the row exactly.
                GuiClr.Layout.Stretch(m_pCheckBox, 120);
                GuiClr.Layout.Position(m_pLeftTextBox, m_pCheckBox.Right + 4, m_pCheckBox.Top);
                GuiClr.Layout.Position(m_pRightTextBox, m_pLeftTextBox.Right + 4, m_pCheckBox.Top);
                ClientSize = new System.Drawing.Size(m_pRightTextBox.Right, m_pRightTextBox.Bottom);

                bDisposeInTry = true;
            }
            finally
            {
                if (!bDisposeInTry)
                {
                    Dispose(true);
                }
            }
        }

        public CheckBox GetCheckBox() { return m_pCheckBox; }
        public NumericTextBox GetLeftTextBox() { return m_pLeftTextBox; }
        public NumericTextBox GetRightTextBox() { return m_pRightTextBox; }

        public UInt32 LeftVal { get { return ParseText_(m_pLeftTextBox); } set { m_pLeftTextBox.Text = String.Format("{0}", value); } }
        public UInt32 RightVal { get { return ParseText_(m_pRightTextBox); } set { m_pRightTextBox.Text = String.Format("{0}", value); } }

        /// <summary>
        /// An empty box is rewritten to "0" as a side effect. Text that does not parse, such as
        /// "5000000000" (above UInt32.MaxValue), returns 0 because TryParse outputs zero on
        /// failure, and the box keeps its text.
        /// </summary>
        public static UInt32 ParseText_(TextBox pTextBox)
        {
            if (String.IsNullOrEmpty(pTextBox.Text))
            {
                pTextBox.Text = "0";
            }

            UInt32 ret = 0;
            UInt32.TryParse(pTextBox.Text, out ret);
            return ret;
        }

        /// <summary>
        /// The boxes follow the checkbox on every change, including changes made in code.
        /// </summary>
        protected void OnCheckedChanged_(Object sender, EventArgs args)
        {
            m_pLeftTextBox.Enabled = m_pCheckBox.Checked;
            m_pRightTextBox.Enabled = m_pCheckBox.Checked;
        }
    }
}
