using System;
using System.Drawing;
using System.Windows.Forms;

using GuiClr.Base.Controls;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// The half of SetupPageParent that builds the window around its page: the page sits inside
    /// the outer buffer with its command buttons, and the loading and saving spinners show only
    /// when the page stays loading or saving past the timers' delay.
    /// </summary>
    public partial class SetupPageParent
    {
        public SetupPageParent(SetupPage pSetupPage)
        {
            m_pSetupPage = pSetupPage;
            m_pageState = pSetupPage.PageState;
            m_setupPageOffset = 0;

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            m_savingTimer = new System.Windows.Forms.Timer();
            m_savingTimer.Interval = c_spinnerDelay;
            m_savingTimer.Tick += new System.EventHandler(OnSavingTimerTick_);

            m_loadingTimer = new System.Windows.Forms.Timer();
            m_loadingTimer.Interval = c_spinnerDelay;
            m_loadingTimer.Tick += new System.EventHandler(OnLoadingTimerTick_);

            m_pSavingLabel = new SpinnerLabel();
            m_pSavingLabel.Text = Owl.Localization.GetString("SetupPageSavingText");
            m_pSavingLabel.Visible = false;

            m_pLoadingLabel = new SpinnerLabel();
            m_pLoadingLabel.Text = Owl.Localization.GetString("SetupPageLoadingText");
            m_pLoadingLabel.Visible = false;

            m_pSetupPage.Location = new Point(m_pageOuterBuffer, m_pageOuterBuffer + m_setupPageOffset);
            m_pSetupPage.AddControls();
            Controls.Add(m_pSetupPage);
            Controls.Add(m_pSavingLabel);
            Controls.Add(m_pLoadingLabel);
            AcceptButton = m_pSetupPage.AcceptButton;
            CancelButton = m_pSetupPage.CancelButton;

            m_pSetupPage.SetupPageStateChange += new SetupPageStateHandler(OnPageStateChanged_);
            m_pSetupPage.ControlBoundsChanged += new VoidHandler(OnControlBoundsChanged_);
            m_pSetupPage.Close += new VoidHandler(OnSetupPageClose_);

            // The command buttons go below the page's own controls, across the page's width.
            OnControlBoundsChanged_();
            m_pSetupPage.AddCommandButtons(m_pSetupPage, m_pSetupPage.ClientSize.Height, m_pSetupPage.ClientSize.Width);
            OnControlBoundsChanged_();
            m_pSetupPage.AnchorControls();

            OnPageStateChanged_(m_pSetupPage, m_pageState);
        }

        /// <summary>
        /// Starts the timer of the state the page entered (loading while it is disabled, saving
        /// while a commit is pending) and hides the spinners of the states it left.
        /// </summary>
        private void OnPageStateChanged_(object sender, CmnClient.SetupPageState_t pageState)
        {
            m_pageState = pageState;

            bool bLoading = pageState == CmnClient.SetupPageState_t.SPS_Disabled;
            bool bSaving = pageState == CmnClient.SetupPageState_t.SPS_PendingCommit;

            m_loadingTimer.Enabled = bLoading;
            if (!bLoading)
                m_pLoadingLabel.Visible = false;

            m_savingTimer.Enabled = bSaving;
            if (!bSaving)
                m_pSavingLabel.Visible = false;
        }

        private void OnSavingTimerTick_(object sender, EventArgs e)
        {
            m_savingTimer.Enabled = false;
            ShowSpinner_(m_pSavingLabel);
        }

        private void OnLoadingTimerTick_(object sender, EventArgs e)
        {
            m_loadingTimer.Enabled = false;
            ShowSpinner_(m_pLoadingLabel);
        }

        private void ShowSpinner_(SpinnerLabel pLabel)
        {
            pLabel.ResizeToFit(GuiClr.Layout.s_controlBuffer, GuiClr.Layout.s_controlBuffer);
            pLabel.Location = new Point((ClientSize.Width - pLabel.Width) / 2, (ClientSize.Height - pLabel.Height) / 2);
            pLabel.Visible = true;
            pLabel.BringToFront();
        }

        /// <summary>
        /// The space kept around the page on the window's left, top and right.
        /// </summary>
        private int m_pageOuterBuffer => GuiClr.Layout.s_commandControlOuterBuffer;

        /// <summary>
        /// How long a page may stay loading or saving before its spinner shows, in milliseconds.
        /// </summary>
        private const int c_spinnerDelay = 500;
    }
}
