using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EagleClr;
using GuiClr.App;
using GuiClr.Client.Controls;
using GuiClr.Client.ScheduleMgmt;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// The page's construction half, which no file held: the VCs, holder and controls its fields
    /// name and its Dispose releases, their handlers, and the layout sizes DoLayout_ names (values
    /// picked, not in the sources). 021's EmailSetupWrapper makes it (in XAML, so with no selection)
    /// and hands it the external-notification page's RulesVc, ScheduleVc and SelectedObject, and
    /// asks Validate at OK. The rule list shows the rules model's e-mail rules by name; the rule
    /// editor shows the selected one, and each edit (GenerateRule_) changes that rule in the model.
    /// </summary>
    unsafe partial class EmailAlertsSetupPage
    {
        const int c_formWidth = 640;
        const int c_ruleListWidth = 160;
        const int c_ruleEmailTextBoxWidth = 240;
        const int c_ruleEmailAddressControlsHeight = 140;
        const int c_ruleTriggerControlHeight = 17;
        const int c_ruleScheduleWidth = 300;
        const int c_smtpGroupBoxWidth = 400;
        const int c_smtpGroupBoxTop = 20;
        const int c_ruleMaxEmailAddresses = 20;

        public EmailAlertsSetupPage()
        {
            m_pClientSystemVC = new NativeHandles.ClientSystemHandle();
            m_pRulesVC = AddRulesVC(new RulesVC());
            m_pUserMgmtVC = AddUserMgmtVC(new UserMgmtVC());
            m_pScheduleVC = AddScheduleVC(new ScheduleVC());
            m_pNativeImplEmailAlertsSetupPage = new NativeHandles.NativeEmailAlertsPageHandle();

            m_tabControl = new TabControl();
            m_notificationPage = new TabPage();
            m_ruleListLabel = new Base.Controls.Label();
            m_ruleList = new Base.Controls.ListView<EmailRuleListItem>();
            m_ruleAddButton = new Base.Controls.Button();
            m_ruleRemoveButton = new Base.Controls.Button();
            m_ruleNameLabel = new System.Windows.Forms.Label();
            m_ruleName = new TextBox();
            m_ruleEmailAddressesGroupBox = new GroupBox();
            m_ruleEmailAddresses = new EmailAddressesControl();
            m_ruleTriggerGroupBox = new GroupBox();
            m_ruleTriggerSystemEvents = new Base.Controls.LinkCheckBox();
            m_ruleTriggerMotion = new Base.Controls.LinkCheckBox();
            m_ruleTriggerDigitalInput = new Base.Controls.LinkCheckBox();
            m_ruleTriggerPOS = new Base.Controls.LinkCheckBox();
            m_ruleActionGroupBox = new GroupBox();
            m_ruleAttachImagesCheckBox = new Base.Controls.CheckBox();
            m_ruleScheduleGroupBox = new GroupBox();
            m_ruleSchedule = new RuleMgmt.RuleScheduleControl();
            m_ruleGlobLabel = new System.Windows.Forms.Label();
            m_ruleGlob = new Base.Controls.MinuteAndSecondPicker();
            m_smtpPage = new TabPage();
            m_smtpServerGroupBox = new GroupBox();
            m_smtpAuthGroupBox = new GroupBox();
            m_smtpSenderNameLabel = new System.Windows.Forms.Label();
            m_smtpSenderName = new StringInfoItemTextBox(this);
            m_smtpSenderAddressLabel = new System.Windows.Forms.Label();
            m_smtpSenderAddress = new StringInfoItemTextBox(this);
            m_smtpEmailSubjectLabel = new System.Windows.Forms.Label();
            m_smtpEmailSubject = new StringInfoItemTextBox(this);
            m_smtpServerAddressLabel = new System.Windows.Forms.Label();
            m_smtpServerAddress = new StringInfoItemTextBox(this);
            m_smtpPortLabel = new System.Windows.Forms.Label();
            m_smtpPort = new NumericInfoItemTextBox(this, "{0:f0}");
            m_smtpTimeoutLabel = new System.Windows.Forms.Label();
            m_smtpTimeout = new NumericInfoItemTextBox(this, "{0:f0}");
            m_smtpAuthentication = new BoolInfoItemCheckBox();
            m_smtpSsl = new BoolInfoItemCheckBox();
            m_smtpUsernameLabel = new System.Windows.Forms.Label();
            m_smtpUsername = new StringInfoItemTextBox(this);
            m_smtpPasswordLabel = new System.Windows.Forms.Label();
            m_smtpPassword = new StringInfoItemTextBox(this);

            // The texts are string-table keys in the page's naming; the sources hold no table, so
            // each key shows as itself (EagleClr.Localization).
            m_notificationPage.Text = Localization.GetString("EmailAlertsSetupPageNotificationTab");
            m_ruleListLabel.Text = Localization.GetString("EmailAlertsSetupPageRuleListLabel");
            m_ruleAddButton.Text = Localization.GetString("EmailAlertsSetupPageRuleAddButton");
            m_ruleRemoveButton.Text = Localization.GetString("EmailAlertsSetupPageRuleRemoveButton");
            m_ruleNameLabel.Text = Localization.GetString("EmailAlertsSetupPageRuleNameLabel");
            m_ruleEmailAddressesGroupBox.Text = Localization.GetString("EmailAlertsSetupPageRuleEmailAddressesGroupBox");
            m_ruleTriggerGroupBox.Text = Localization.GetString("EmailAlertsSetupPageRuleTriggerGroupBox");
            m_ruleTriggerSystemEvents.Text = Localization.GetString("EmailAlertsSetupPageRuleTriggerSystemEvents");
            m_ruleTriggerMotion.Text = Localization.GetString("EmailAlertsSetupPageRuleTriggerMotion");
            m_ruleTriggerDigitalInput.Text = Localization.GetString("EmailAlertsSetupPageRuleTriggerDigitalInput");
            m_ruleTriggerPOS.Text = Localization.GetString("EmailAlertsSetupPageRuleTriggerPOS");
            m_ruleActionGroupBox.Text = Localization.GetString("EmailAlertsSetupPageRuleActionGroupBox");
            m_ruleAttachImagesCheckBox.Text = Localization.GetString("EmailAlertsSetupPageRuleAttachImages");
            m_ruleScheduleGroupBox.Text = Localization.GetString("EmailAlertsSetupPageRuleScheduleGroupBox");
            m_ruleGlobLabel.Text = Localization.GetString("EmailAlertsSetupPageRuleGlobLabel");
            m_smtpPage.Text = Localization.GetString("EmailAlertsSetupPageSmtpTab");
            m_smtpServerGroupBox.Text = Localization.GetString("EmailAlertsSetupPageSmtpServerGroupBox");
            m_smtpAuthGroupBox.Text = Localization.GetString("EmailAlertsSetupPageSmtpAuthGroupBox");
            m_smtpSenderNameLabel.Text = Localization.GetString("EmailAlertsSetupPageSmtpSenderNameLabel");
            m_smtpSenderAddressLabel.Text = Localization.GetString("EmailAlertsSetupPageSmtpSenderAddressLabel");
            m_smtpEmailSubjectLabel.Text = Localization.GetString("EmailAlertsSetupPageSmtpEmailSubjectLabel");
            m_smtpServerAddressLabel.Text = Localization.GetString("EmailAlertsSetupPageSmtpServerAddressLabel");
            m_smtpPortLabel.Text = Localization.GetString("EmailAlertsSetupPageSmtpPortLabel");
            m_smtpTimeoutLabel.Text = Localization.GetString("EmailAlertsSetupPageSmtpTimeoutLabel");
            m_smtpSsl.Text = Localization.GetString("EmailAlertsSetupPageSmtpSsl");
            m_smtpAuthentication.Text = Localization.GetString("EmailAlertsSetupPageSmtpAuthentication");
            m_smtpUsernameLabel.Text = Localization.GetString("EmailAlertsSetupPageSmtpUsernameLabel");
            m_smtpPasswordLabel.Text = Localization.GetString("EmailAlertsSetupPageSmtpPasswordLabel");
            m_ruleAddButton.Size = GuiClr.Layout.s_defaultButtonSize;
            m_ruleRemoveButton.Size = GuiClr.Layout.s_defaultButtonSize;
            // The tab control fills the page, which lays it out again at each new size (OnSizeChanged).
            m_tabControl.Dock = DockStyle.Fill;

            m_ruleList.SetSorter(new EmailRuleListSorter());
            m_ruleEmailAddresses.UserMgmtVC = new NativeHandles.UserMgmtVCHandle(m_pUserMgmtVC);
            m_ruleEmailAddresses.MaxAddresses = c_ruleMaxEmailAddresses;
            m_ruleSchedule.ViewControl = m_pScheduleVC;

            // The boxes come last so that the controls laid out over them are drawn on top.
            m_notificationPage.Controls.AddRange(new Control[] {
                m_ruleListLabel, m_ruleList, m_ruleAddButton, m_ruleRemoveButton,
                m_ruleNameLabel, m_ruleName, m_ruleEmailAddresses,
                m_ruleTriggerSystemEvents, m_ruleTriggerMotion, m_ruleTriggerDigitalInput, m_ruleTriggerPOS,
                m_ruleAttachImagesCheckBox, m_ruleSchedule, m_ruleGlobLabel, m_ruleGlob,
                m_ruleEmailAddressesGroupBox, m_ruleTriggerGroupBox, m_ruleActionGroupBox, m_ruleScheduleGroupBox });
            m_smtpPage.Controls.AddRange(new Control[] {
                m_smtpSenderNameLabel, m_smtpSenderName, m_smtpSenderAddressLabel, m_smtpSenderAddress,
                m_smtpEmailSubjectLabel, m_smtpEmailSubject, m_smtpServerAddressLabel, m_smtpServerAddress,
                m_smtpPortLabel, m_smtpPort, m_smtpTimeoutLabel, m_smtpTimeout,
                m_smtpSsl, m_smtpAuthentication, m_smtpUsernameLabel, m_smtpUsername,
                m_smtpPasswordLabel, m_smtpPassword, m_smtpServerGroupBox, m_smtpAuthGroupBox });
            m_tabControl.TabPages.Add(m_notificationPage);
            m_tabControl.TabPages.Add(m_smtpPage);
            Controls.Add(m_tabControl);

            m_ruleList.SelectedItemChanged += OnRuleListSelectedItemChanged_;
            m_ruleAddButton.Click += OnRuleAddButtonClick_;
            m_ruleRemoveButton.Click += OnRuleRemoveButtonClick_;
            m_ruleName.TextChanged += OnRuleParamsChanged_;
            m_ruleEmailAddresses.ParamsChanged += OnRuleParamsChanged_;
            m_ruleTriggerSystemEvents.CheckedChanged += OnRuleParamsChanged_;
            m_ruleTriggerMotion.CheckedChanged += OnRuleParamsChanged_;
            m_ruleTriggerDigitalInput.CheckedChanged += OnRuleParamsChanged_;
            m_ruleTriggerPOS.CheckedChanged += OnRuleParamsChanged_;
            m_ruleAttachImagesCheckBox.CheckedChanged += OnRuleParamsChanged_;
            m_ruleSchedule.ScheduleChanged += OnRuleParamsChanged_;
            m_ruleSchedule.GuiModeChanged += OnRuleScheduleSelectorModeChanged_;
            m_ruleGlob.TimeSpanChanged += OnRuleParamsChanged_;
            m_smtpSsl.CheckedChanged += (sender, e) => OnSslChanged_();
            m_pRulesVC.RulesChanged += OnRulesChanged_;

            DoLayout_();
        }

        /// <summary>
        /// The rules model whose rules the page lists and edits (the hosting page's): the list
        /// follows it from now on.
        /// </summary>
        public RulesVC RulesVc
        {
            set
            {
                m_pRulesVC.RulesChanged -= OnRulesChanged_;
                m_pRulesVC = value;
                m_pRulesVC.RulesChanged += OnRulesChanged_;
                m_ruleList.ClearItems();
                OnRulesChanged_();
            }
        }

        public ScheduleVC ScheduleVc
        {
            set
            {
                m_pScheduleVC = value;
                m_ruleSchedule.ViewControl = value;
            }
        }

        /// <summary>
        /// The object the hosting page is open for (its rules model has selected its server).
        /// </summary>
        public new Gid SelectedObject { get; set; }

        /// <summary>
        /// What the wrapper asks at OK: the page's own check (SetupPage.Validate_); the file names no
        /// other rule for a rule's fields.
        /// </summary>
        public bool Validate()
        {
            return Validate_();
        }

        void OnRuleAddButtonClick_(object sender, EventArgs e)
        {
            long token = m_pRulesVC.AddRule(new RulesVC.EmailRule()).Token;
            m_ruleList.SelectedItem = m_ruleList.Items.FirstOrDefault(i => i.Rule->Token == token);
            // The setter raises no SelectedItemChanged, so the editor is shown and loaded here.
            OnRuleListSelectedItemChanged_();
            m_ruleName.Focus();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            DoLayout_();
        }

        /// <summary>
        /// The editor shows the selected rule; its controls are set without counting as edits.
        /// </summary>
        void OnRuleListSelectedItemChanged_()
        {
            EmailRuleListItem item = m_ruleList.SelectedItem;
            RulesVC.EmailRule rule = item != null ? m_pRulesVC.GetRule(item.Rule->Token) : new RulesVC.EmailRule();
            m_bUpdateRuleParams = true;
            try
            {
                m_ruleName.Text = rule.Name;
                m_ruleEmailAddresses.Addresses = rule.Addresses;
                m_ruleTriggerSystemEvents.Checked = rule.SystemEvents;
                m_ruleTriggerMotion.Checked = rule.Motion;
                m_ruleTriggerDigitalInput.Checked = rule.DigitalInput;
                m_ruleTriggerPOS.Checked = rule.Pos;
                m_ruleAttachImagesCheckBox.Checked = rule.AttachImages;
                m_ruleGlob.TimeSpan = rule.Glob;
                UpdateAttachImagesCheckBox_();
            }
            finally
            {
                m_bUpdateRuleParams = false;
            }
            UpdateRuleControlVisibility_();
        }

        /// <summary>
        /// The selected rule takes the editor's settings.
        /// </summary>
        void GenerateRule_()
        {
            EmailRuleListItem item = m_ruleList.SelectedItem;
            if (m_bUpdateRuleParams || item == null)
            {
                return;
            }
            UpdateAttachImagesCheckBox_();
            m_pRulesVC.ChangeRule(item.Rule->Token, new RulesVC.EmailRule
            {
                Name = m_ruleName.Text,
                Addresses = m_ruleEmailAddresses.Addresses,
                SystemEvents = m_ruleTriggerSystemEvents.Checked,
                Motion = m_ruleTriggerMotion.Checked,
                DigitalInput = m_ruleTriggerDigitalInput.Checked,
                Pos = m_ruleTriggerPOS.Checked,
                AttachImages = m_ruleAttachImagesCheckBox.Checked,
                Glob = m_ruleGlob.TimeSpan,
            });
        }

        /// <summary>
        /// The list follows the model's rules: items of rules gone leave it, new rules come in, and
        /// the rest take their rule's name (and place) again.
        /// </summary>
        void OnRulesChanged_()
        {
            List<boost.RuleRecord> rules = m_pRulesVC.Rules.ToList();
            m_ruleList.RemoveItems(i => !rules.Any(r => r.Token == i.Rule->Token));
            foreach (boost.RuleRecord rule in rules)
            {
                long token = rule.Token;
                boost.RuleRecord record = rule;
                EmailRuleListItem item = m_ruleList.Items.FirstOrDefault(i => i.Rule->Token == token);
                if (item == null)
                {
                    item = new EmailRuleListItem();
                    item.Rule = &record;
                    m_ruleList.AddItem(item);
                }
                else
                {
                    item.Rule = &record;
                    m_ruleList.ResortItem(item);
                }
            }
            m_ruleList.Invalidate();
            UpdateRuleControlVisibility_();
        }
    }
}
