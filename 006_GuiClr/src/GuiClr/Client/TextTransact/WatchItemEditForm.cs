/*
 * Dialog for editing a watch item's name and how it matches text: either by a string, or by a
 * numeric range with an optional prefix and suffix. OnWatchItemTypeChanged_ reads the two radio
 * buttons and shows one of two overlapping panels. OnValueRangeTypeChanged_ reads the range-type
 * combo box, picks which bound boxes are visible, then lays the form out again. DoLayout_ places
 * everything from ClientSize and also runs on load and on every resize. Dispose runs Destruct_
 * first, then the base form, then each child control in turn, even if an earlier disposal throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CmnSys.TextTransact;
using GuiClr.Base.Helpers;
using GuiClr.ControlTemplates;

namespace GuiClr.Client.TextTransact
{
    internal partial class WatchItemEditForm : Form
    {
        #region Children
        private readonly GroupBox m_propertiesGroupBox;
        private readonly Label m_nameLabel;
        private readonly TextBox m_nameTextBox;

        private readonly GroupBox m_matchGroupBox;
        private readonly RadioButton m_matchStringButton;
        private readonly RadioButton m_matchValueButton;

        /// <summary>
        /// Holds the numeric range controls. It gets the same bounds as m_stringMatchPanel, so the
        /// two panels swap in place.
        /// </summary>
        private readonly Panel m_valueMatchPanel;
        private readonly Label m_valueMatchTypePrefixLabel;
        /// <summary>
        /// Unlike the other children this field is not readonly. Its SelectedMappedValue decides
        /// both which bound boxes are visible and where DoLayout_ places them.
        /// </summary>
        private MappedComboBox3 m_pValueMatchTypeComboBox;
        private readonly NumericUpDown m_lowerBound;
        private readonly Label m_betweenLabel;
        private readonly NumericUpDown m_upperBound;
        private readonly Label m_valueMatchPrefixLabel;
        private readonly TextBox m_valueMatchPrefixTextBox;
        private readonly Label m_valueMatchSuffixLabel;
        private readonly TextBox m_valueMatchSuffixTextBox;

        private readonly Panel m_stringMatchPanel;
        private readonly Label m_stringMatchLabel;
        private readonly TextBox m_stringMatchTextBox;

        private readonly Button m_okButton;
        private readonly Button m_cancelButton;
        #endregion

        #region Native children
        private unsafe WatchItemEditFormNativeImpl_t* m_pNativeImpl;
        #endregion

        #region Misc overrides
        /// <summary>
        /// Layout runs again on every resize because all positions derive from ClientSize.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            DoLayout_();
        }

        /// <summary>
        /// Layout runs once before the form is first shown, so it is arranged even if its size
        /// never changes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DoLayout_();
        }
        #endregion

        #region Message handling
        /// <summary>
        /// Shows the panel that matches the checked radio button. With neither button checked, both
        /// panels hide and the match group box is left empty. No relayout is needed because both
        /// panels already share the same bounds.
        /// </summary>
        private void OnWatchItemTypeChanged_(object sender, EventArgs e)
        {
            if (m_matchValueButton.Checked)
            {
                m_valueMatchPanel.Visible = true;
                m_stringMatchPanel.Visible = false;
            }
            else if (m_matchStringButton.Checked)
            {
                m_valueMatchPanel.Visible = false;
                m_stringMatchPanel.Visible = true;
            }
            else
            {
                m_valueMatchPanel.Visible = false;
                m_stringMatchPanel.Visible = false;
            }
        }

        /// <summary>
        /// Shows only the bound boxes the selected range type uses. Equal and Lower use the lower
        /// bound, Upper uses the upper bound, and Bounded uses both plus the between label.
        /// Unbounded, which is also what the combo box reports with no selection, matches no case
        /// and leaves visibility as it was.
        /// </summary>
        private void OnValueRangeTypeChanged_(object sender, EventArgs e)
        {
            var valueRangeType = m_pValueMatchTypeComboBox.SelectedMappedValue;
            switch (valueRangeType)
            {
                case RangeType_t.Equal:
                    m_lowerBound.Visible = true;
                    m_betweenLabel.Visible = false;
                    m_upperBound.Visible = false;
                    break;
                case RangeType_t.Lower:
                    m_lowerBound.Visible = true;
                    m_betweenLabel.Visible = false;
                    m_upperBound.Visible = false;
                    break;
                case RangeType_t.Upper:
                    m_lowerBound.Visible = false;
                    m_betweenLabel.Visible = false;
                    m_upperBound.Visible = true;
                    break;
                case RangeType_t.Bounded:
                    m_lowerBound.Visible = true;
                    m_betweenLabel.Visible = true;
                    m_upperBound.Visible = true;
                    break;
            }

            // A relayout is needed because Bounded places the upper bound to the right of the
            // between label, while Upper places it directly right of the combo box.
            DoLayout_();
        }
        #endregion

        #region Layout
        /// <summary>
        /// The upper group box is laid out top-down, but the match group box is sized from the
        /// Cancel button upward. The bottom buttons must therefore be placed before anything that
        /// depends on their position.
        /// </summary>
        private void DoLayout_()
        {
            // Bottom buttons.
            GuiClr.Layout.PositionAtBottomRight(m_cancelButton, this);
            GuiClr.Layout.PositionLeftOf(m_okButton, m_cancelButton);

            // Groupbox properties.
            GuiClr.Layout.Position(m_propertiesGroupBox, GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_formBuffer);
            // The group box is stretched to the client width minus one s_formBuffer margin on each
            // side. For example, a 400-wide client with a buffer of 8 gives a width of 384.
            GuiClr.Layout.Stretch(m_propertiesGroupBox, ClientSize.Width - GuiClr.Layout.s_formBuffer * 2);

            // Watch Item properties.
            var labelWidth = ControlHelper.MaxWidth(m_nameLabel, m_valueMatchTypePrefixLabel, m_valueMatchPrefixLabel, m_valueMatchSuffixLabel, m_stringMatchLabel) + GuiClr.Layout.s_controlBufferLarge;
            // labelWidth is the widest of the five labels plus s_controlBufferLarge. The name,
            // prefix and string-match text boxes start at that x, with their labels placed to the
            // left, so the label column lines up across the form and both panels. For example,
            // labels 50, 70 and 90 wide give 90 plus the buffer.
            GuiClr.Layout.Position(m_nameTextBox, labelWidth, m_propertiesGroupBox.Top + GuiClr.Layout.s_groupBoxBufferTop);
            GuiClr.Layout.PositionLeftOf(m_nameLabel, m_nameTextBox);

            // Grows the properties box just enough to contain the name box. For example, a box top
            // of 8 and a text box bottom of 48 give 40, so the height becomes 40 plus
            // s_groupBoxBufferBottom.
            var propertiesBottom = m_nameTextBox.Bottom - m_propertiesGroupBox.Top;
            m_propertiesGroupBox.Height = GuiClr.Layout.s_groupBoxBufferBottom + propertiesBottom;

            // Matching mode.
            GuiClr.Layout.PositionBelowLarge(m_matchGroupBox, m_propertiesGroupBox);
            // The match box fills the height from below the properties box down to
            // s_controlBufferLarge above the Cancel button's top.
            var groupBoxBottom = m_cancelButton.Top - GuiClr.Layout.s_controlBufferLarge;
            GuiClr.Layout.Stretch(m_matchGroupBox, m_propertiesGroupBox.Width, groupBoxBottom - m_matchGroupBox.Top);

            // Centres the string radio button horizontally in the match box. For example, a
            // 300-wide box and a 100-wide button give a margin of 100; integer division drops any
            // odd pixel.
            var buttonMargin = (m_matchGroupBox.Width - m_matchStringButton.Width) / 2;
            GuiClr.Layout.Position(m_matchStringButton, m_matchGroupBox.Left + buttonMargin, m_matchGroupBox.Top + GuiClr.Layout.s_groupBoxBufferTop);
            GuiClr.Layout.PositionBelow(m_matchValueButton, m_matchStringButton);

            // The value panel starts below the value radio button, inset by s_groupBoxBufferSide
            // on each side. It stretches down to within s_groupBoxBufferBottomSmall of the match
            // box bottom.
            GuiClr.Layout.Position(m_valueMatchPanel, m_matchGroupBox.Left + GuiClr.Layout.s_groupBoxBufferSide, GuiClr.Layout.BelowLarge(m_matchValueButton));
            var panelBottom = m_matchGroupBox.Bottom - m_valueMatchPanel.Top;
            GuiClr.Layout.Stretch(m_valueMatchPanel, m_matchGroupBox.Width - GuiClr.Layout.s_groupBoxBufferSide * 2, panelBottom - GuiClr.Layout.s_groupBoxBufferBottomSmall);
            var panelBounds = m_valueMatchPanel.Bounds;
            // The string panel is given identical bounds, so the two panels overlap exactly and
            // only their visibility differs.
            m_stringMatchPanel.Bounds = panelBounds;

            // Panel sub components.
            GuiClr.Layout.Position(m_valueMatchPrefixTextBox, labelWidth, GuiClr.Layout.s_controlBufferLarge);
            // The prefix box and the string-match box both sit at (labelWidth,
            // s_controlBufferLarge), so the first row stays in the same place whichever panel is
            // shown.
            GuiClr.Layout.PositionLeftOf(m_valueMatchPrefixLabel, m_valueMatchPrefixTextBox);

            GuiClr.Layout.PositionBelow(m_pValueMatchTypeComboBox, m_valueMatchPrefixTextBox);
            GuiClr.Layout.PositionLeftOf(m_valueMatchTypePrefixLabel, m_pValueMatchTypeComboBox);
            // Places the bound boxes rightward from the combo box in the order the range type
            // shows them. Unbounded matches no case and leaves them where they were.
            var valueRangeType = m_pValueMatchTypeComboBox.SelectedMappedValue;
            switch (valueRangeType)
            {
                case RangeType_t.Equal:
                case RangeType_t.Lower:
                    GuiClr.Layout.PositionRightOf(m_lowerBound, m_pValueMatchTypeComboBox);
                    break;
                case RangeType_t.Upper:
                    GuiClr.Layout.PositionRightOf(m_upperBound, m_pValueMatchTypeComboBox);
                    break;
                case RangeType_t.Bounded:
                    GuiClr.Layout.PositionRightOf(m_lowerBound, m_pValueMatchTypeComboBox);
                    GuiClr.Layout.PositionRightOf(m_betweenLabel, m_lowerBound);
                    GuiClr.Layout.PositionRightOf(m_upperBound, m_betweenLabel);
                    break;
            }

            // The suffix row goes below the combo box, not below the bound boxes placed to its
            // right.
            GuiClr.Layout.PositionBelow(m_valueMatchSuffixTextBox, m_pValueMatchTypeComboBox);
            GuiClr.Layout.PositionLeftOf(m_valueMatchSuffixLabel, m_valueMatchSuffixTextBox);

            GuiClr.Layout.Position(m_stringMatchTextBox, labelWidth, GuiClr.Layout.s_controlBufferLarge);
            GuiClr.Layout.PositionLeftOf(m_stringMatchLabel, m_stringMatchTextBox);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// When disposing, Destruct_ runs first, then the base form, then each child from last
        /// declared to first. Every call sits in a finally, so one throwing Dispose does not stop
        /// the rest; if several throw, the last exception thrown is the one that escapes.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (b)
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
                        try
                        {
                            m_cancelButton.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_okButton.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_stringMatchTextBox.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        m_stringMatchLabel.Dispose();
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            m_stringMatchPanel.Dispose();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                m_valueMatchSuffixTextBox.Dispose();
                                            }
                                            finally
                                            {
                                                try
                                                {
                                                    m_valueMatchSuffixLabel.Dispose();
                                                }
                                                finally
                                                {
                                                    try
                                                    {
                                                        m_valueMatchPrefixTextBox.Dispose();
                                                    }
                                                    finally
                                                    {
                                                        try
                                                        {
                                                            m_valueMatchPrefixLabel.Dispose();
                                                        }
                                                        finally
                                                        {
                                                            try
                                                            {
                                                                m_upperBound.Dispose();
                                                            }
                                                            finally
                                                            {
                                                                try
                                                                {
                                                                    m_betweenLabel.Dispose();
                                                                }
                                                                finally
                                                                {
                                                                    try
                                                                    {
                                                                        m_lowerBound.Dispose();
                                                                    }
                                                                    finally
                                                                    {
                                                                        try
                                                                        {
                                                                            m_valueMatchTypePrefixLabel.Dispose();
                                                                        }
                                                                        finally
                                                                        {
                                                                            try
                                                                            {
                                                                                m_valueMatchPanel.Dispose();
                                                                            }
                                                                            finally
                                                                            {
                                                                                try
                                                                                {
                                                                                    m_matchValueButton.Dispose();
                                                                                }
                                                                                finally
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        m_matchStringButton.Dispose();
                                                                                    }
                                                                                    finally
                                                                                    {
                                                                                        try
                                                                                        {
                                                                                            m_matchGroupBox.Dispose();
                                                                                        }
                                                                                        finally
                                                                                        {
                                                                                            try
                                                                                            {
                                                                                                m_nameTextBox.Dispose();
                                                                                            }
                                                                                            finally
                                                                                            {
                                                                                                try
                                                                                                {
                                                                                                    m_nameLabel.Dispose();
                                                                                                }
                                                                                                finally
                                                                                                {
                                                                                                    try
                                                                                                    {
                                                                                                        m_propertiesGroupBox.Dispose();
                                                                                                    }
                                                                                                    finally
                                                                                                    {
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // On the finalizer path only Destruct_ and the base run, and the managed child
                // controls are not touched.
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
    }
}
