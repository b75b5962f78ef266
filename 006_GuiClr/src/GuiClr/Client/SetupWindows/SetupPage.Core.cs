using System.Collections.Generic;
using System.Windows.Forms;
using GuiClr.Client.ViewControls;
using Localization = Owl.Localization;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// The half of SetupPage that builds the command buttons and keeps the page state from its
    /// VCs: the page state is worked out from the VCs whenever one of them reports, commit and
    /// cancel are passed to every VC, and a page committed with OK closes once no VC has a commit
    /// left pending.
    /// </summary>
    public abstract partial class SetupPage
    {
        protected SetupPage()
        {
            m_pVCList = new List<ISetupVC>();
            m_pageState = CmnClient.SetupPageState_t.SPS_Disabled;
            m_setupButtons = SetupButton_t.ok | SetupButton_t.cancel | SetupButton_t.apply;

            m_okButton = new Button();
            m_okButton.Text = Localization.GetString("OkButtonText");
            m_okButton.Click += OnOkClick_;

            m_cancelButton = new Button();
            m_cancelButton.Text = Localization.GetString("CancelButtonText");
            m_cancelButton.Click += OnCancelClick_;

            m_applyButton = new Button();
            m_applyButton.Text = Localization.GetString("ApplyButtonText");
            m_applyButton.Click += OnApplyClick_;

            m_restoreDefaultsButton = new Button();
            m_restoreDefaultsButton.Text = Localization.GetString("RestoreDefaultsButtonText");
            m_restoreDefaultsButton.Click += OnRestoreDefaultsClick_;

            m_applyToDevicesButton = new Button();
            m_applyToDevicesButton.Text = Localization.GetString("ApplyToDevicesButtonText");
            m_applyToDevicesButton.Click += OnApplyToDevicesClick_;

            m_pAcceptButton = m_okButton;
            m_pCancelButton = m_cancelButton;

            m_pNativeImpl = new NativeHandles.NativeSetupPageImpl();
        }

        /// <summary>
        /// Text still being typed is submitted first; a page that fails validation or refuses the
        /// commit sends nothing. A page committed to close closes at once when no VC is left
        /// committing, otherwise when the last commit is done.
        /// </summary>
        protected void Commit_(bool bCloseOnCommit, bool bIgnoreNonErrorResults)
        {
            if (m_pInfoItemText != null)
                m_pInfoItemText.SubmitItem();

            if (!Validate_())
                return;
            if (!OnCommit_(bCloseOnCommit))
                return;

            m_bCloseOnCommit = bCloseOnCommit;
            foreach (ISetupVC vc in m_pVCList.ToArray())
                vc.CommitChanges(bIgnoreNonErrorResults);

            OnPageStateChanged_();
            CloseIfCommitted_();
        }

        /// <summary>
        /// The page's own cancel runs first; with bRevert the VCs then drop their edits.
        /// </summary>
        protected void Cancel_(bool bRevert)
        {
            OnCancel_();
            if (bRevert)
            {
                foreach (ISetupVC vc in m_pVCList.ToArray())
                    vc.RevertChanges();
            }
            OnPageStateChanged_();
        }

        /// <summary>
        /// Called with the state the page had before; tells listeners when it changed and enables
        /// Apply only while there are changes to send.
        /// </summary>
        virtual protected void OnPageStateChanged_(CmnClient.SetupPageState_t previousState)
        {
            m_applyButton.Enabled = m_pageState == CmnClient.SetupPageState_t.SPS_ExplicitCommit;
            if (previousState != m_pageState)
                raise_SetupPageStateChange(this, m_pageState);
        }

        /// <summary>
        /// Disabled while any VC is disabled, committing while any VC has a commit pending, with
        /// changes pending while the page forces it, a text box holds unsubmitted text or a VC
        /// reports changes; otherwise the state the VCs agree on. With no VC the page keeps its
        /// state unless changes are forced.
        /// </summary>
        private void DeterminePageStateFromVCs_()
        {
            bool bDisabled = false;
            bool bCommitting = false;
            bool bChanges = m_bForceChangesPending || m_pInfoItemText != null;
            CmnClient.SetupPageState_t vcState = m_pageState;

            foreach (ISetupVC vc in m_pVCList)
            {
                CmnClient.SetupPageState_t state = vc.GetSetupPageState();
                if (state == CmnClient.SetupPageState_t.SPS_Disabled)
                    bDisabled = true;
                if (vc.IsPendingCommit() || state == CmnClient.SetupPageState_t.SPS_PendingCommit)
                    bCommitting = true;
                if (state == CmnClient.SetupPageState_t.SPS_ExplicitCommit)
                    bChanges = true;
                vcState = state;
            }

            if (bDisabled)
                m_pageState = CmnClient.SetupPageState_t.SPS_Disabled;
            else if (bCommitting)
                m_pageState = CmnClient.SetupPageState_t.SPS_PendingCommit;
            else if (bChanges)
                m_pageState = CmnClient.SetupPageState_t.SPS_ExplicitCommit;
            else
                m_pageState = vcState;
        }

        private void OnVCPageStateChanged_(object sender, CmnClient.SetupPageState_t pageState)
        {
            OnPageStateChanged_();
        }

        private unsafe void OnVCCommitDone_(object sender, uint id, boost.NativeResultData* pResult)
        {
            OnPageStateChanged_();
            CloseIfCommitted_();
        }

        private void CloseIfCommitted_()
        {
            if (!m_bCloseOnCommit)
                return;
            foreach (ISetupVC vc in m_pVCList)
            {
                if (vc.IsPendingCommit())
                    return;
            }
            m_bCloseOnCommit = false;
            raise_Close();
        }
    }
}
