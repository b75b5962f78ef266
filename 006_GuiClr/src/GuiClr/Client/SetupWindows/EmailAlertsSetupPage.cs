/*
 * Edits e-mail alert settings on a two-tab setup page: a list of notification rules with an editor
 * for the selected rule, and the SMTP server and login settings. Selecting or removing a rule
 * toggles the editor controls, and rule edits are routed to GenerateRule_. The digital input and
 * POS trigger options appear only when m_bAllowDigitalIo or m_bAllowPos is set. DoLayout_ places
 * every control top to bottom in pixel steps and sizes the tab control to the rule pane's height.
 * On dispose the page stops listening to the rules view control, closes its view, and then
 * disposes every member in a chain that keeps going past a failure.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GuiClr;
using GuiClr.Base.Controls;
using GuiClr.Base.Forms;
using GuiClr.Base.Helpers;
using GuiClr.Client;
using GuiClr.Client.Controls;
using GuiClr.Client.ScheduleMgmt;
using GuiClr.Client.RuleMgmt;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.SetupWindows
{
    internal partial class EmailAlertsSetupPage : ControlSetSetupPage
    {
        /// <summary>
        /// Client system handle; it is the last entry in the member list disposed by Dispose.
        /// </summary>
        readonly NativeHandles.ClientSystemHandle m_pClientSystemVC;
        /// <summary>
        /// Rules view control: rules are removed through it by native token, and Destruct_ detaches
        /// OnRulesChanged_ from its RulesChanged event.
        /// </summary>
        GuiClr.Client.ViewControls.RulesVC m_pRulesVC;
        GuiClr.Client.ViewControls.UserMgmtVC m_pUserMgmtVC;
        GuiClr.Client.ScheduleMgmt.ScheduleVC m_pScheduleVC;

        readonly System.Windows.Forms.TabControl m_tabControl;
        readonly System.Windows.Forms.TabPage m_notificationPage;
        readonly GuiClr.Base.Controls.Label m_ruleListLabel;
        readonly GuiClr.Base.Controls.ListView<EmailRuleListItem> m_ruleList;
        readonly GuiClr.Base.Controls.Button m_ruleAddButton;
        readonly GuiClr.Base.Controls.Button m_ruleRemoveButton;
        readonly System.Windows.Forms.Label m_ruleNameLabel;
        readonly System.Windows.Forms.TextBox m_ruleName;
        readonly System.Windows.Forms.GroupBox m_ruleEmailAddressesGroupBox;
        readonly GuiClr.Client.Controls.EmailAddressesControl m_ruleEmailAddresses;
        readonly System.Windows.Forms.GroupBox m_ruleTriggerGroupBox;
        readonly GuiClr.Base.Controls.LinkCheckBox m_ruleTriggerSystemEvents;
        readonly GuiClr.Base.Controls.LinkCheckBox m_ruleTriggerMotion;
        readonly GuiClr.Base.Controls.LinkCheckBox m_ruleTriggerDigitalInput;
        readonly GuiClr.Base.Controls.LinkCheckBox m_ruleTriggerPOS;
        readonly System.Windows.Forms.GroupBox m_ruleActionGroupBox;
        readonly GuiClr.Base.Controls.CheckBox m_ruleAttachImagesCheckBox;
        readonly System.Windows.Forms.GroupBox m_ruleScheduleGroupBox;
        readonly GuiClr.Client.RuleMgmt.RuleScheduleControl m_ruleSchedule;
        readonly System.Windows.Forms.Label m_ruleGlobLabel;
        readonly GuiClr.Base.Controls.MinuteAndSecondPicker m_ruleGlob;
        readonly System.Windows.Forms.TabPage m_smtpPage;
        readonly System.Windows.Forms.GroupBox m_smtpServerGroupBox;
        readonly System.Windows.Forms.GroupBox m_smtpAuthGroupBox;
        readonly System.Windows.Forms.Label m_smtpSenderNameLabel;
        readonly GuiClr.Client.Controls.StringInfoItemTextBox m_smtpSenderName;
        readonly System.Windows.Forms.Label m_smtpSenderAddressLabel;
        readonly GuiClr.Client.Controls.StringInfoItemTextBox m_smtpSenderAddress;
        readonly System.Windows.Forms.Label m_smtpEmailSubjectLabel;
        readonly GuiClr.Client.Controls.StringInfoItemTextBox m_smtpEmailSubject;
        readonly System.Windows.Forms.Label m_smtpServerAddressLabel;
        readonly GuiClr.Client.Controls.StringInfoItemTextBox m_smtpServerAddress;
        readonly System.Windows.Forms.Label m_smtpPortLabel;
        readonly GuiClr.Client.Controls.NumericInfoItemTextBox m_smtpPort;
        readonly System.Windows.Forms.Label m_smtpTimeoutLabel;
        readonly GuiClr.Client.Controls.NumericInfoItemTextBox m_smtpTimeout;
        readonly GuiClr.Client.Controls.BoolInfoItemCheckBox m_smtpAuthentication;
        readonly GuiClr.Client.Controls.BoolInfoItemCheckBox m_smtpSsl;
        readonly System.Windows.Forms.Label m_smtpUsernameLabel;
        readonly GuiClr.Client.Controls.StringInfoItemTextBox m_smtpUsername;
        readonly System.Windows.Forms.Label m_smtpPasswordLabel;
        readonly GuiClr.Client.Controls.StringInfoItemTextBox m_smtpPassword;

        bool m_bUpdateRuleParams;
        /// <summary>
        /// True when image attachment is available; together with the motion trigger it gates the
        /// attach-images checkbox.
        /// </summary>
        bool m_bImageAttachCap;
        /// <summary>
        /// Together with m_bAllowPos, this decides whether the optional trigger checkbox is shown
        /// and whether it takes a row in DoLayout_.
        /// </summary>
        bool m_bAllowDigitalIo;
        bool m_bAllowPos;

        /// <summary>
        /// Holder for this page's native implementation; NativeImpl casts it to reach the native
        /// object, and it is the first member disposed.
        /// </summary>
        readonly NativeHandles.NativeImplHolder m_pNativeImplEmailAlertsSetupPage;

        void Destruct_()
        {
            // Detached before the view is closed, so the rules view control no longer calls back
            // into a page that is being torn down.
            m_pRulesVC.RulesChanged -= OnRulesChanged_;

            // Runs only on the disposing path, where managed members are still usable.
            CloseCSView_();
        }

        // ////////////////////////////////////////////////////////////////////////////////////////

        public static Image GetImage()
        {
            return ResourceLoader.GetBitmap("Email");
        }
        
        // ////////////////////////////////////////////////////////////////////////////////////////

        #region UI Events

        unsafe void OnRuleRemoveButtonClick_(Object sender, EventArgs e)
        {
            // Acts only with a selection: the rule is removed from the rules view control by its
            // native token first, then its list item is dropped.
            if (m_ruleList.SelectedItem != null)
            {
                m_pRulesVC.RemoveRule(m_ruleList.SelectedItem.Rule->Token, false);
                m_ruleList.RemoveItem(m_ruleList.SelectedItem, true);
                // After removal the list may have no selection, and then the editor controls are
                // hidden.
                UpdateRuleControlVisibility_();
            }
        }

        // ////////////////////////////////////////////////////////////////////////////////////////

        void OnRuleParamsChanged_()
        {
            GenerateRule_();
        }

        /// <summary>
        /// Matches the standard event-handler signature, so .NET control events and parameterless
        /// notifications both end in GenerateRule_.
        /// </summary>
        void OnRuleParamsChanged_(Object sender, EventArgs e)
        {
            GenerateRule_();
        }

        // ////////////////////////////////////////////////////////////////////////////////////////

        void OnRuleScheduleSelectorModeChanged_()
        {
            // Move Glob controls
            GuiClr.Layout.PositionBelowLarge(m_ruleGlobLabel, m_ruleSchedule);
            // A schedule mode change can change the schedule control's height, so the glob
            // controls are moved and the group box refitted with the same steps as at the end of
            // DoLayout_.
            GuiClr.Layout.PositionRightOf(m_ruleGlob, m_ruleGlobLabel);

            // Resize Schedule groupbox
            int valueControlBottom = m_ruleGlob.Bottom - m_ruleScheduleGroupBox.Top;
            // Height is the bottom buffer plus the glob picker's bottom measured from the group
            // box top, so the box always encloses the picker.
            GuiClr.Layout.Stretch(m_ruleScheduleGroupBox, m_ruleTriggerGroupBox.Width, GuiClr.Layout.s_groupBoxBufferBottomSmall + valueControlBottom);
        }

        // ////////////////////////////////////////////////////////////////////////////////////////

        void OnSslChanged_()
        {
            // If TryParse fails, port ends up as 0.
            double port = 0.0;
            double.TryParse(m_smtpPort.Text, out port);

            // Swaps the standard ports: with SSL checked, 25 becomes 465; with SSL cleared, 465
            // becomes 25.
            if (m_smtpSsl.Checked && port == 25)
            {
                port = 465;
            }
            else if (!m_smtpSsl.Checked && port == 465)
            {
                port = 25;
            }
            else if (port == 0)
            {
                // An empty, unparseable or zero port leaves the text box as it is.
                return;
            }

            // Any other port, such as 587, falls through and is written back unchanged and
            // submitted, the same as a swapped one.
            m_smtpPort.Text = port.ToString();
            m_smtpPort.SubmitItem();
        }

        // ////////////////////////////////////////////////////////////////////////////////////////

        #endregion


        // ////////////////////////////////////////////////////////////////////////////////////////

        #region UI Layout

        void UpdateRuleControlVisibility_()
        {
            // The editor controls are shown only while a rule is selected.
            bool visible = m_ruleList.SelectedItem != null;

            m_ruleNameLabel.Visible = visible;
            m_ruleName.Visible = visible;
            m_ruleEmailAddressesGroupBox.Visible = visible;
            m_ruleEmailAddresses.Visible = visible;
            m_ruleTriggerGroupBox.Visible = visible;
            m_ruleTriggerSystemEvents.Visible = visible;
            m_ruleTriggerMotion.Visible = visible;
            // The optional triggers need both a selection and their allow flag.
            m_ruleTriggerDigitalInput.Visible = visible && m_bAllowDigitalIo;
            m_ruleTriggerPOS.Visible = visible && m_bAllowPos;
            m_ruleActionGroupBox.Visible = visible;
            m_ruleAttachImagesCheckBox.Visible = visible;
            m_ruleScheduleGroupBox.Visible = visible;
            m_ruleSchedule.Visible = visible;
            m_ruleGlobLabel.Visible = visible;
            m_ruleGlob.Visible = visible;
        }

        void UpdateAttachImagesCheckBox_()
        {
            // Enabled only when image attachment is available and the motion trigger is checked;
            // if motion is cleared, the box is disabled.
            bool visible = m_bImageAttachCap && m_ruleTriggerMotion.Checked;

            m_ruleAttachImagesCheckBox.Enabled = visible;
            if (!visible && m_ruleAttachImagesCheckBox.Checked)
            {
                // Clears the box so a disabled checkbox never keeps a checked value.
                m_ruleAttachImagesCheckBox.Checked = false;
            }
        }

        void DoLayout_()
        {
            Size tabClientSize = m_tabControl.ClientSize;
            // Usable width inside the tab page, less one large control buffer.
            int tabPageWidth = tabClientSize.Width - GuiClr.Layout.s_controlBufferLarge;

            UpdateRuleControlVisibility_();

            // Notification page
            int x = GuiClr.Layout.s_formBufferLarge + GuiClr.Layout.s_formBuffer + c_ruleListWidth;
            int availableWidth = tabPageWidth - GuiClr.Layout.s_controlBufferLarge;

            GuiClr.Layout.Position(m_ruleNameLabel, x + 6, GuiClr.Layout.s_formBuffer);
            GuiClr.Layout.PositionRightOf(m_ruleName, m_ruleNameLabel);
            GuiClr.Layout.Stretch(m_ruleName, c_ruleEmailTextBoxWidth);

            GuiClr.Layout.Position(m_ruleEmailAddressesGroupBox, x, GuiClr.Layout.Below(m_ruleName));
            // Fills the space from the editor's left edge to the usable width, at a fixed height.
            GuiClr.Layout.Stretch(m_ruleEmailAddressesGroupBox, availableWidth - x, c_ruleEmailAddressControlsHeight);
            GuiClr.Layout.FillGroupBoxSmall(m_ruleEmailAddresses, m_ruleEmailAddressesGroupBox);

            // Email trigger
            GuiClr.Layout.PositionBelow(m_ruleTriggerGroupBox, m_ruleEmailAddressesGroupBox);
            // y is a running cursor that walks down the trigger checkboxes one row at a time.
            int y = m_ruleTriggerGroupBox.Top + GuiClr.Layout.s_groupBoxBufferTopSmall;
            GuiClr.Layout.Position(m_ruleTriggerSystemEvents, m_ruleTriggerGroupBox.Left + GuiClr.Layout.s_groupBoxBufferSideSmall, y);
            GuiClr.Layout.Stretch(m_ruleTriggerSystemEvents, m_ruleEmailAddresses.Width, c_ruleTriggerControlHeight);
            y = GuiClr.Layout.Below(m_ruleTriggerSystemEvents);
            GuiClr.Layout.Position(m_ruleTriggerMotion, m_ruleTriggerSystemEvents.Left, y);
            m_ruleTriggerMotion.Size = m_ruleTriggerSystemEvents.Size;
            y = GuiClr.Layout.Below(m_ruleTriggerMotion);
            // An optional trigger takes a row only when allowed, so without it the trigger group
            // box comes out shorter.
            if (m_bAllowDigitalIo)
            {
                GuiClr.Layout.Position(m_ruleTriggerDigitalInput, m_ruleTriggerSystemEvents.Left, y);
                m_ruleTriggerDigitalInput.Size = m_ruleTriggerSystemEvents.Size;
                y = GuiClr.Layout.Below(m_ruleTriggerDigitalInput);
            }
            if (m_bAllowPos)
            {
                GuiClr.Layout.Position(m_ruleTriggerPOS, m_ruleTriggerSystemEvents.Left, y);
                m_ruleTriggerPOS.Size = m_ruleTriggerSystemEvents.Size;
                y = GuiClr.Layout.Below(m_ruleTriggerPOS);
            }
            // Takes one s_controlBuffer back off the cursor and makes it relative to the group box
            // top, giving the content height of the last row.
            int triggerBottom = y - GuiClr.Layout.s_controlBuffer - m_ruleTriggerGroupBox.Top;
            GuiClr.Layout.Stretch(m_ruleTriggerGroupBox, m_ruleEmailAddressesGroupBox.Width, GuiClr.Layout.s_groupBoxBufferBottomSmall + triggerBottom);

            // Actions groupbox
            GuiClr.Layout.PositionBelow(m_ruleActionGroupBox, m_ruleTriggerGroupBox);
            GuiClr.Layout.Position(m_ruleAttachImagesCheckBox, m_ruleActionGroupBox.Left + GuiClr.Layout.s_groupBoxBufferSideSmall, m_ruleActionGroupBox.Top + GuiClr.Layout.s_groupBoxBufferTopSmall);
            // Checkbox width is the group width less the side buffer on both sides.
            m_ruleAttachImagesCheckBox.ResizeToWidth(m_ruleTriggerGroupBox.Width - GuiClr.Layout.s_groupBoxBufferSideSmall * 2);
            int valueControlBottom = m_ruleAttachImagesCheckBox.Bottom - m_ruleActionGroupBox.Top;
            GuiClr.Layout.Stretch(m_ruleActionGroupBox, m_ruleTriggerGroupBox.Width, GuiClr.Layout.s_groupBoxBufferBottomSmall + valueControlBottom);

            // Schedule groupbox
            GuiClr.Layout.PositionBelow(m_ruleScheduleGroupBox, m_ruleActionGroupBox);
            GuiClr.Layout.Position(m_ruleSchedule, m_ruleScheduleGroupBox.Left + GuiClr.Layout.s_groupBoxBufferSideSmall, m_ruleScheduleGroupBox.Top + GuiClr.Layout.s_groupBoxBufferTopSmall);
            GuiClr.Layout.Stretch(m_ruleSchedule, c_ruleScheduleWidth);
            
            // Move Glob controls
            GuiClr.Layout.PositionBelowLarge(m_ruleGlobLabel, m_ruleSchedule);
            GuiClr.Layout.PositionRightOf(m_ruleGlob, m_ruleGlobLabel);

            // Resize Schedule groupbox
            valueControlBottom = m_ruleGlob.Bottom - m_ruleScheduleGroupBox.Top;
            GuiClr.Layout.Stretch(m_ruleScheduleGroupBox, m_ruleTriggerGroupBox.Width, GuiClr.Layout.s_groupBoxBufferBottomSmall + valueControlBottom);

            // Left pane
            // Layout rule names and remove / add buttons
            int ruleBottom = m_ruleScheduleGroupBox.Bottom;

            GuiClr.Layout.Position(m_ruleListLabel, GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_formBuffer);
            m_ruleListLabel.ResizeToWidth(c_ruleListWidth);
            GuiClr.Layout.PositionBelow(m_ruleList, m_ruleListLabel);

            // Centers the remove button under the list; for example, a 150-pixel list and an
            // 80-pixel button give an offset of 35.
            int removeButtonOffset = (c_ruleListWidth - m_ruleRemoveButton.Width) / 2;
            // The remove button's bottom lines up with the schedule box's bottom, and the add
            // button sits one s_controlBuffer above it.
            GuiClr.Layout.Position(m_ruleRemoveButton, GuiClr.Layout.s_formBuffer + removeButtonOffset, ruleBottom - m_ruleRemoveButton.Height);
            int y2 = m_ruleRemoveButton.Top - m_ruleAddButton.Height;
            GuiClr.Layout.Position(m_ruleAddButton, m_ruleRemoveButton.Left, y2 - GuiClr.Layout.s_controlBuffer);

            y = m_ruleAddButton.Top - GuiClr.Layout.s_controlBuffer;

            // The rule list stretches from below its label down to one buffer above the add
            // button.
            GuiClr.Layout.Stretch(m_ruleList, c_ruleListWidth, y - m_ruleList.Top);


            // SMTP Pane

            // Server group box
            GuiClr.Layout.Stretch(m_smtpServerGroupBox, c_smtpGroupBoxWidth);
            // Centers the server box horizontally: (tabPageWidth - c_smtpGroupBoxWidth) / 2.
            GuiClr.Layout.Position(m_smtpServerGroupBox, (tabPageWidth - c_smtpGroupBoxWidth) / 2, c_smtpGroupBoxTop);

            // Listed as label and field pairs for GridLayout.
            Control[] smtpServerControls = new Control[] {
                m_smtpSenderNameLabel, m_smtpSenderName,
                m_smtpSenderAddressLabel, m_smtpSenderAddress,
                m_smtpEmailSubjectLabel, m_smtpEmailSubject,
                m_smtpServerAddressLabel, m_smtpServerAddress,
                m_smtpPortLabel, m_smtpPort,
                m_smtpTimeoutLabel, m_smtpTimeout
            };
            GuiClr.Layout.GridLayout(m_smtpServerGroupBox, smtpServerControls);

            // Authentication group box
            GuiClr.Layout.Stretch(m_smtpAuthGroupBox, m_smtpServerGroupBox.Width);
            GuiClr.Layout.PositionBelow(m_smtpAuthGroupBox, m_smtpServerGroupBox, GuiClr.Layout.s_controlBufferLarge);

            // A null takes the label slot for checkboxes that have no separate label.
            Control[] smtpLayoutControls = new Control[] {
                null,   m_smtpSsl,
                null,   m_smtpAuthentication,
                m_smtpUsernameLabel, m_smtpUsername,
                m_smtpPasswordLabel, m_smtpPassword
            };
            GuiClr.Layout.GridLayout(m_smtpAuthGroupBox, smtpLayoutControls);


            // Resize and reposition tab control
            GuiClr.Layout.Position(m_tabControl, 0, 0);

            // Tab height is the rule pane's bottom plus two large form buffers; the SMTP pane's
            // height does not enter the result.
            ruleBottom += GuiClr.Layout.s_formBufferLarge * 2;

            Size newTabControlSize = new Size(c_formWidth, ruleBottom);
            m_tabControl.Size = newTabControlSize;
            // Tells listeners that the page's bounds changed after the resize.
            this.raise_ControlBoundsChanged();
        }

        #endregion

        // ////////////////////////////////////////////////////////////////////////////////////////

        unsafe EmailAlertsSetupPageNativeImpl* NativeImpl
        {
            get
            {
                // Casts the holder to the page-specific handle and returns its raw native pointer.
                return ((NativeHandles.NativeEmailAlertsPageHandle)m_pNativeImplEmailAlertsSetupPage).GetRef();
            }
        }

        // ////////////////////////////////////////////////////////////////////////////////////////

        protected override void Dispose(bool disposing)
        {
            // Nested try/finally blocks make base disposal and member disposal run even if
            // Destruct_ or base.Dispose throws.
            if (disposing)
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
                        // The native implementation comes first, then the controls in about the
                        // reverse of their declaration order, with the client system handle last.
                        IDisposable[] members = new IDisposable[] {
                            m_pNativeImplEmailAlertsSetupPage,
                            m_smtpPassword, m_smtpPasswordLabel,
                            m_smtpUsername, m_smtpUsernameLabel,
                            m_smtpSsl, m_smtpAuthentication,
                            m_smtpTimeout, m_smtpTimeoutLabel,
                            m_smtpPort, m_smtpPortLabel,
                            m_smtpServerAddress, m_smtpServerAddressLabel,
                            m_smtpEmailSubject, m_smtpEmailSubjectLabel,
                            m_smtpSenderAddress, m_smtpSenderAddressLabel,
                            m_smtpSenderName, m_smtpSenderNameLabel,
                            m_smtpAuthGroupBox, m_smtpServerGroupBox, m_smtpPage,
                            m_ruleGlob, m_ruleGlobLabel,
                            m_ruleSchedule, m_ruleScheduleGroupBox,
                            m_ruleAttachImagesCheckBox, m_ruleActionGroupBox,
                            m_ruleTriggerPOS, m_ruleTriggerDigitalInput,
                            m_ruleTriggerMotion, m_ruleTriggerSystemEvents,
                            m_ruleTriggerGroupBox,
                            m_ruleEmailAddresses, m_ruleEmailAddressesGroupBox,
                            m_ruleName, m_ruleNameLabel,
                            m_ruleRemoveButton, m_ruleAddButton,
                            m_ruleList, m_ruleListLabel,
                            m_notificationPage, m_tabControl,
                            m_pClientSystemVC
                        };
                        DisposeMembers_(members, 0);
                    }
                }
            }
            else
            {
                // On the finalizer path only the base is disposed; managed members are left alone.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Recursing inside finally means every member's Dispose is tried even after an earlier one
        /// throws; if several throw, the last exception is the one that propagates.
        /// </summary>
        static void DisposeMembers_(IDisposable[] members, int index)
        {
            if (index >= members.Length)
            {
                return;
            }

            try
            {
                members[index].Dispose();
            }
            finally
            {
                DisposeMembers_(members, index + 1);
            }
        }
    }
}
