/*
 * A dialog for choosing what media a rule attaches: an image, a video clip, the video quality (Low
 * or High) and which analytics activity to include (None, Motion only or All). InitUIComponents_
 * sets texts, list items and defaults, hooks CheckedChanged_ to both checkboxes and adds the
 * controls. InitUILayouts_ reads the sizes those steps produce, stacks the controls top to bottom
 * and sizes the client area to fit. CheckedChanged_ keeps the quality and activity controls
 * enabled only when they apply. Dispose unhooks the handler and clears the control collection,
 * then disposes each control itself.
 */
using Owl;
using GuiClr.App;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GuiClr.Client.RuleMgmt
{
    class RuleParamMediaAttachmentForm : GuiClr.Controls.WindowsFormsWindow
    {
        private readonly Label m_imageLabel;
        private readonly Label m_videoClipLabel;
        private readonly CheckBox m_imageCheckbox;
        private readonly CheckBox m_videoClipCheckbox;
        private readonly Label m_videoQualityLabel;
        private readonly ComboBox m_videoQualityComboBox;
        private readonly Label m_analyticsActivityLabel;
        private readonly ComboBox m_analyticsActivityComboBox;
        private readonly Button m_okButton;
        private readonly Button m_cancelButton;

        private void InitUIComponents_()
        {
            m_imageCheckbox.Text = Localization.GetString("ImageText");
            m_imageCheckbox.CheckedChanged += CheckedChanged_;
            m_imageCheckbox.AutoSize = true;
            m_videoClipCheckbox.Text = Localization.GetString("VideoText");
            m_videoClipCheckbox.CheckedChanged += CheckedChanged_;
            m_videoClipCheckbox.AutoSize = true;
            m_videoQualityLabel.AutoSize = true;
            m_videoQualityLabel.Text = Localization.GetString("VideoQualityText");
            // The item order fixes the indices: 0 is Low and 1 is High.
            m_videoQualityComboBox.Items.AddRange(new object[] { Localization.GetString("LowText"), Localization.GetString("HighText") });
            m_videoQualityComboBox.SelectedIndex = 0;
            // DropDownList allows only the listed items, with no free text.
            m_videoQualityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_videoQualityComboBox.Width = 250;
            m_analyticsActivityLabel.AutoSize = true;
            m_analyticsActivityLabel.Text = Localization.GetString("VideoAnalyticsActivityText");
            m_analyticsActivityComboBox.Items.AddRange(new object[] { Localization.GetString("NoneText"), Localization.GetString("MotionOnlyText"), Localization.GetString("AllText") });
            // Index 2 is All, so every activity is selected by default.
            m_analyticsActivityComboBox.SelectedIndex = 2;
            m_analyticsActivityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_analyticsActivityComboBox.Width = 250;
            m_okButton.Text = Localization.GetString("OkButtonText");
            // With DialogResult set, clicking the button closes the modal dialog with that result
            // and no click handler is needed.
            m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            m_okButton.Size = Layout.s_defaultButtonSize;
            m_cancelButton.Text = Localization.GetString("CancelButtonText");
            m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_cancelButton.Size = Layout.s_defaultButtonSize;

            Controls.Add(m_imageCheckbox);
            Controls.Add(m_videoClipCheckbox);
            Controls.Add(m_videoQualityLabel);
            Controls.Add(m_videoQualityComboBox);
            Controls.Add(m_analyticsActivityLabel);
            Controls.Add(m_analyticsActivityComboBox);
            Controls.Add(m_okButton);
            Controls.Add(m_cancelButton);

            // Enter triggers OK and Escape triggers Cancel.
            AcceptButton = m_okButton;
            CancelButton = m_cancelButton;
            Text = Localization.GetString("RuleParamMediaAttachmentFormTitle");
            // A fixed dialog border plus no minimize or maximize box keeps the layout below at the
            // size it computes.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
        }

        private void InitUILayouts_()
        {
            m_imageCheckbox.Top = Layout.s_formBuffer;
            m_imageCheckbox.Left = Layout.s_formBuffer;
            // Each control's Top is taken from the Bottom of the one above it, so these lines must
            // run in this order.
            Layout.Position(m_videoClipCheckbox, Layout.s_formBuffer, m_imageCheckbox.Bottom + Layout.s_controlBuffer);
            m_videoQualityComboBox.Top = m_videoClipCheckbox.Bottom + Layout.s_controlBuffer;
            // The label's Top is derived from the combo box through Layout.VCenter, so the combo
            // box's Top must be set first.
            m_videoQualityLabel.Top = Layout.VCenter(m_videoQualityLabel, m_videoQualityComboBox);
            // Both labels are indented by s_groupBoxBufferSide from the video checkbox's left
            // edge.
            m_videoQualityLabel.Left = m_videoClipCheckbox.Left + Layout.s_groupBoxBufferSide;
            m_analyticsActivityComboBox.Top = m_videoQualityComboBox.Bottom + Layout.s_controlBuffer;
            m_analyticsActivityLabel.Top = Layout.VCenter(m_analyticsActivityLabel, m_analyticsActivityComboBox);
            m_analyticsActivityLabel.Left = m_videoClipCheckbox.Left + Layout.s_groupBoxBufferSide;
            // Both combo boxes take their Left from the analytics label's right edge, so they line
            // up in one column.
            m_analyticsActivityComboBox.Left = m_analyticsActivityLabel.Right + Layout.s_controlBuffer;
            m_videoQualityComboBox.Left = m_analyticsActivityLabel.Right + Layout.s_controlBuffer;

            // Width is the analytics label plus its combo box; for example a 150 wide label, a
            // side buffer of 20 and a form buffer of 10 give 20 + 10 * 2 + 150 + 250 = 440.
            int v_groupBoxWidth = m_analyticsActivityLabel.Width + m_analyticsActivityComboBox.Width;
            int v_clientWidth = Layout.s_groupBoxBufferSide + Layout.s_formBuffer * 2 + v_groupBoxWidth;
            int v_groupBoxHeight = m_imageCheckbox.Height + m_videoClipCheckbox.Height + m_analyticsActivityComboBox.Height + m_videoQualityComboBox.Height;
            // Height is the two checkboxes plus the two combo boxes, with the top buffer and the
            // form buffer counted twice, once for the top and once for the bottom.
            int v_clientHeight = (Layout.s_groupBoxBufferTop + Layout.s_formBuffer) * 2 + v_groupBoxHeight;
            ClientSize = new System.Drawing.Size(v_clientWidth, v_clientHeight);

            int y = ClientSize.Height - m_cancelButton.Height - Layout.s_formBuffer;
            // x moves the button left by its own width plus one, so its right edge ends one pixel
            // past the combo box; with Right at 430 and a width of 75, Left is 430 + 1 - 75 = 356.
            int x = 1 - m_cancelButton.Width;

            Layout.Position(m_cancelButton, m_videoQualityComboBox.Right + x, Layout.s_controlBuffer + y);
            // OK is placed relative to the cancel button, so the cancel button must be positioned
            // first.
            Layout.PositionLeftOf(m_okButton, m_cancelButton);
        }

        /// <summary>
        /// Shared by both checkboxes, so it recomputes every Enabled state from the current checks,
        /// whichever box changed.
        /// </summary>
        private void CheckedChanged_(Object sender, EventArgs e)
        {
            // Video quality applies only to a video clip.
            m_videoQualityLabel.Enabled = m_videoClipCheckbox.Checked;
            m_videoQualityComboBox.Enabled = m_videoClipCheckbox.Checked;

            // Analytics activity applies to either kind of media, so its controls stay enabled
            // while at least one box is checked.
            m_analyticsActivityLabel.Enabled = m_videoClipCheckbox.Checked || m_imageCheckbox.Checked;
            m_analyticsActivityComboBox.Enabled = m_videoClipCheckbox.Checked || m_imageCheckbox.Checked;
        }

        /// <summary>
        /// The finally block makes the base disposal and the control disposal run even if Destroy_
        /// throws.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy_();
                }
                finally
                {
                    base.Dispose(true);
                    // The controls are disposed explicitly because Cleanup_ has already removed
                    // them from Controls, so base.Dispose no longer reaches them as children.
                    m_cancelButton.Dispose();
                    m_okButton.Dispose();
                    m_analyticsActivityComboBox.Dispose();
                    m_analyticsActivityLabel.Dispose();
                    m_videoQualityComboBox.Dispose();
                    m_videoQualityLabel.Dispose();
                    m_videoClipCheckbox.Dispose();
                    m_imageCheckbox.Dispose();
                    m_videoClipLabel.Dispose();
                    m_imageLabel.Dispose();
                }
            }
            else
            {
                try
                {
                    Cleanup_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        
        /// <summary>
        /// Does the same as the finalizer path, through Cleanup_.
        /// </summary>
        private void Destroy_()
        {
            Cleanup_();
        }
        
        private void Cleanup_()
        {
            // The null check lets cleanup run on a form whose fields were never assigned.
            if (m_videoClipCheckbox != null)
            {
                m_videoClipCheckbox.CheckedChanged -= CheckedChanged_;
            }
            // Controls.Clear only removes the children and does not dispose them.
            Controls.Clear();
        }
    }
}
