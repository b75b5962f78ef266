/*
 * Serves as the abstract panel base for setup pages. It owns five command buttons, lays them out
 * along a bottom row and routes their clicks to virtual hooks that subclasses override. Subclasses
 * register view controls through the Add...VC methods, which take a reference on each, initialize
 * it and subscribe to its events; RemoveVC_ and disposal undo those steps. Page state lives in
 * m_pageState and is either set through SetPageState_ or recomputed by OnPageStateChanged_, and
 * both hand the previous state to an overload. Public wrappers such as AddControls, AnchorControls
 * and Shown forward to protected virtual hooks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GuiClr.App;
using GuiClr.Client.Controls;
using GuiClr.Client.ViewControls;
using GuiClr.Forms;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// Base class for all setup pages.
    /// </summary>
    public abstract partial class SetupPage : Panel, IInfoItemTextHolder
    {
        #region Events

        /// <summary>
        /// Raised when the page asks its host to close, for example after Cancel in OnCancelClick_.
        /// </summary>
        public event VoidHandler Close;

        public event SetupPageStateHandler SetupPageStateChange;

        public event VoidHandler ControlBoundsChanged;

        protected void raise_Close()
        {
            // Copies the delegate to a local before the null check, so a handler removed between
            // the check and the call cannot cause a null invocation; the other two raise_ methods
            // follow the same pattern.
            VoidHandler handler = Close;
            if (handler != null)
            {
                handler();
            }
        }

        protected void raise_SetupPageStateChange(object sender, CmnClient.SetupPageState_t pageState)
        {
            SetupPageStateHandler handler = SetupPageStateChange;
            if (handler != null)
            {
                handler(sender, pageState);
            }
        }

        protected void raise_ControlBoundsChanged()
        {
            VoidHandler handler = ControlBoundsChanged;
            if (handler != null)
            {
                handler();
            }
        }

        #endregion

        protected virtual void AddControls_()
        {
        }

        /// <summary>
        /// Get the a pointer to the selected device information object.
        /// (implement IInfoItemTextHolder)
        /// </summary>
        public unsafe CmnSys.DeviceAddress* GetSelectedDevice()
        {
            // Forwards to the native implementation, so this must not be called after Dispose,
            // which disposes m_pNativeImpl.
            return m_pNativeImpl.GetSelectedDevice();
        }

        /// <summary>
        /// A host calls this entry point; the work is in the overridable AddControls_, which does
        /// nothing in the base class.
        /// </summary>
        public void AddControls()
        {
            AddControls_();
        }

        /// <summary>
        /// Adds the command buttons to pControl rather than to the page itself, and lays them out
        /// in a row at height y across the given width; see PositionCommandButtons_.
        /// </summary>
        public void AddCommandButtons(Control pControl, int y, int width)
        {
            AddCommandButtons_(pControl, y, width);
        }

        public void AnchorControls()
        {
            AnchorControls_();
        }

        public CmnClient.SetupPageState_t PageState
        {
            get
            {
                return m_pageState;
            }
        }

        public virtual IInfoItemText TextBoxChangesPending
        {
            get
            {
                return m_pInfoItemText;
            }
            set
            {
                // Setting a different reference re-evaluates the page state; assigning the same
                // object does nothing.
                if (m_pInfoItemText != value)
                {
                    m_pInfoItemText = value;
                    OnPageStateChanged_();
                }
            }
        }

        public void Shown()
        {
            OnShown_();
        }

        /// <summary>
        /// Enabled means exactly the SetupPageState_On state unless a subclass overrides this.
        /// </summary>
        public virtual bool IsEnabled()
            => m_pageState == CmnClient.SetupPageState_t.SetupPageState_On;

        public virtual bool SupportsWindowResizing()
            => false;

        public IButtonControl AcceptButton
        {
            get
            {
                return m_pAcceptButton;
            }
            set
            {
                m_pAcceptButton = value;
            }
        }

        public IButtonControl CancelButton
        {
            get
            {
                return m_pCancelButton;
            }
            set
            {
                m_pCancelButton = value;
            }
        }

        unsafe protected void RemoveVC_(ISetupVC pVC)
        {
            // Ignores a null VC or one not in the list, so a repeated call cannot release the same
            // reference twice. Otherwise it unsubscribes the three handlers, drops the VC from
            // m_pVCList and releases the reference taken at registration.
            if (pVC != null && m_pVCList.Contains(pVC))
            {
                pVC.Edited -= OnVCEdited_;
                pVC.PageStateChanged -= OnVCPageStateChanged_;
                pVC.CommitDone -= OnVCCommitDone_;

                m_pVCList.Remove(pVC);
                pVC.DecreaseRefCount();
            }
        }

        protected void Commit_(bool bCloseOnCommit)
        {
            // Forwards to the two-argument overload with false as the second argument; OK passes
            // true for bCloseOnCommit and Apply passes false.
            Commit_(bCloseOnCommit, false);
        }

        protected void Cancel_()
        {
            // Forwards to the one-argument overload with true.
            Cancel_(true);
        }

        protected CmnClient.SetupPageState_t GetPageState_()
        {
            return m_pageState;
        }

        protected void SetPageState_(CmnClient.SetupPageState_t pageState)
        {
            // Does nothing when the state is unchanged. Otherwise it stores the new state first
            // and then passes the old one to OnPageStateChanged_(previousState), so that overload
            // can compare both values.
            if (pageState != m_pageState)
            {
                CmnClient.SetupPageState_t previousState = m_pageState;
                m_pageState = pageState;
                OnPageStateChanged_(previousState);
            }
        }

        protected bool ForceChangesPending_
        {
            get
            {
                return m_bForceChangesPending;
            }
            set
            {
                // Only a real change re-runs the page-state evaluation, so repeated assignments of
                // the same value cause no extra work.
                if (m_bForceChangesPending != value)
                {
                    m_bForceChangesPending = value;
                    OnPageStateChanged_();
                }
            }
        }

        /// <summary>
        /// A flag set whose bits PositionCommandButtons_ tests to decide which buttons are shown;
        /// it is read only when buttons are positioned, so it must be set before AddCommandButtons
        /// is called.
        /// </summary>
        protected SetupButton_t SetupButtons
        {
            get
            {
                return m_setupButtons;
            }
            set
            {
                m_setupButtons = value;
            }
        }

        virtual protected void OnSelectDeviceAndServer_()
        {
        }

        virtual protected void AddCommandButtons_(Control pControl, int y, int width)
        {
            // Adds all five buttons regardless of SetupButtons; their visibility is decided
            // afterwards in PositionCommandButtons_.
            pControl.Controls.Add(m_okButton);
            pControl.Controls.Add(m_cancelButton);
            pControl.Controls.Add(m_applyButton);
            pControl.Controls.Add(m_restoreDefaultsButton);
            pControl.Controls.Add(m_applyToDevicesButton);
            PositionCommandButtons_(y, width);
        }

        virtual protected void AnchorControls_()
        {
            // Keeps OK, Apply and Cancel pinned to the bottom-right and the other two pinned to
            // the bottom-left when the parent resizes, matching the two groups
            // PositionCommandButtons_ builds.
            m_okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_applyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_restoreDefaultsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_applyToDevicesButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        }

        /// <summary>
        /// Called when setup page restore defaults button is pressed.
        /// </summary>
        virtual protected void OnRestoreDefaults_()
        {
            // Clearing the forced-pending flag before the VCs reset also triggers a page-state
            // re-evaluation.
            ForceChangesPending_ = false;

            foreach (ISetupVC vc in m_pVCList)
            {
                vc.RestoreDefaults();
            }
        }

        virtual protected bool Validate_()
        {
            return true;
        }

        /// <summary>
        /// Called when setup page commit button is pressed.
        /// </summary>
        virtual protected bool OnCommit_(bool b)
        {
            return true;
        }

        /// <summary>
        /// Called when setup page cancel changes button is pressed.
        /// </summary>
        virtual protected void OnCancel_()
        {
        }

        /// <summary>
        /// Called when setup page Apply to Devices button is pressed.
        /// </summary>
        virtual protected void OnApplyToDevices_()
        {
        }

        /// <summary>
        /// Called to determine the Page State.
        /// </summary>
        protected void OnPageStateChanged_()
        {
            // Captures the state before DeterminePageStateFromVCs_ runs, so the overload receives
            // the state as it was before the recomputation.
            CmnClient.SetupPageState_t previousState = m_pageState;
            DeterminePageStateFromVCs_();
            OnPageStateChanged_(previousState);
        }

        virtual protected void OnShown_()
        {
        }

        /// <summary>
        /// A setup VC has changed its state in a manner relevant to our page.
        /// </summary>
        private void OnVCEdited_()
        {
        }

        private void PositionCommandButtons_(int y, int width)
        {
            SetupButton_t bt = m_setupButtons;
            // Each button is shown only if its bit is set; Apply To Devices additionally needs the
            // multiple-servers capability.
            bool bApply = ((bt & SetupButton_t.apply) == SetupButton_t.apply);
            bool bCancel = ((bt & SetupButton_t.cancel) == SetupButton_t.cancel);
            bool bRestoreDefaults = ((bt & SetupButton_t.restoreDefaults) == SetupButton_t.restoreDefaults);
            bool bApplyToDevices = ((bt & SetupButton_t.applyToDevices) == SetupButton_t.applyToDevices) && GuiManager.Instance.HasCap(App.AppCaps_t.caps_multipleServers);

            // minWidth counts the OK button plus each shown optional button and one buffer per
            // optional button, so the right-hand group is laid out against at least that width.
            int minWidth = m_okButton.Width;

            if (bApply)
            {
                minWidth += (m_applyButton.Width + GuiClr.Layout.s_controlBuffer);
            }
            if (bCancel)
            {
                minWidth += (m_cancelButton.Width + GuiClr.Layout.s_controlBuffer);
            }
            if (bRestoreDefaults)
            {
                minWidth += (m_restoreDefaultsButton.Width + GuiClr.Layout.s_controlBuffer);
            }
            if (bApplyToDevices)
            {
                minWidth += (m_applyToDevicesButton.Width + GuiClr.Layout.s_controlBuffer);
            }

            // Example: with width 400, 75-pixel buttons, Apply and Cancel on, and a buffer of 6,
            // minWidth is 75 + 81 + 81 = 237 and x stays 400. Taking Left as the requested x,
            // Apply goes at 325, Cancel at 250 and OK at 175.
            int x = Math.Max(width, minWidth);

            // Determine the default command button position preceding the Apply button.

            m_applyButton.Visible = bApply;
            // The right-hand buttons are placed from right to left: each sits its own width to the
            // left of x, and x then moves to that button's Left edge for the next one. OK is
            // always positioned and its visibility is not changed here.
            if (bApply)
            {
                GuiClr.Layout.Position(m_applyButton, x - m_applyButton.Width, y);
                x = m_applyButton.Left;
            }

            // Determine the default command button position between the Apply button and the OK button.

            m_cancelButton.Visible = bCancel;
            if (bCancel)
            {
                GuiClr.Layout.Position(m_cancelButton, x - m_cancelButton.Width, y);
                x = m_cancelButton.Left;
            }

            // Determine the OK button position, left of the buttons placed so far.

            GuiClr.Layout.Position(m_okButton, x - m_okButton.Width, y);

            // Determine the Restore Defaults button position.

            x = GuiClr.Layout.s_commandControlOuterBuffer;
            // The left-hand group starts at the outer buffer and grows rightward, with each button
            // placed at x and x then moved beside it.
            m_restoreDefaultsButton.Visible = bRestoreDefaults;
            if (bRestoreDefaults)
            {
                GuiClr.Layout.Position(m_restoreDefaultsButton, x, y);
                x = GuiClr.Layout.Beside(m_restoreDefaultsButton);
            }

            // Determine the Apply To Devices button position.

            m_applyToDevicesButton.Visible = bApplyToDevices;
            if (bApplyToDevices)
            {
                GuiClr.Layout.Position(m_applyToDevicesButton, x, y);
                x = GuiClr.Layout.Beside(m_applyToDevicesButton);
            }
        }

        private void OnOkClick_(object sender, EventArgs e)
        {
            // OK commits and asks to close afterwards, whereas OnApplyClick_ commits and keeps the
            // page open.
            Commit_(true);
        }

        private void OnCancelClick_(object sender, EventArgs e)
        {
            // Cancel reverts the changes first and only then raises Close, so listeners see the
            // page already reverted.
            Cancel_();
            raise_Close();
        }

        private void OnApplyClick_(object sender, EventArgs e)
        {
            Commit_(false);
        }

        private void OnRestoreDefaultsClick_(object sender, EventArgs e)
        {
            OnRestoreDefaults_();
        }

        private void OnApplyToDevicesClick_(object sender, EventArgs e)
        {
            OnApplyToDevices_();
        }

        unsafe private void Destruct_()
        {
            // Releases every registered VC in the same way RemoveVC_ does and then nulls the list,
            // so Add...VC and RemoveVC_ must not be called afterwards.
            for (int count = 0; count < m_pVCList.Count; ++count)
            {
                m_pVCList[count].Edited -= OnVCEdited_;
                m_pVCList[count].PageStateChanged -= OnVCPageStateChanged_;
                m_pVCList[count].CommitDone -= OnVCCommitDone_;
                m_pVCList[count].DecreaseRefCount();
            }

            m_pVCList = null;
        }

        unsafe protected override void Dispose(bool b)
        {
            // On the disposing path each step runs in the finally block of the one before it. VC
            // release, base disposal, the native implementation and the five buttons are therefore
            // all attempted even if an earlier step throws. The finalizer path only releases the
            // VCs and disposes the base.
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
                            m_pNativeImpl.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_applyToDevicesButton.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_restoreDefaultsButton.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        m_applyButton.Dispose();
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
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            }
            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        unsafe protected ControlSetSetupVC AddControlSetVC(ControlSetSetupVC pVC)
        {
            // Takes a reference before Initialize and before storing the VC, so the reference the
            // page holds matches the one RemoveVC_ and Destruct_ release. It returns the same
            // instance so a subclass can keep a typed field. The other Add...VC methods repeat
            // these steps.
            pVC.IncreaseRefCount();
            pVC.Initialize();
            m_pVCList.Add(pVC);

            pVC.Edited += OnVCEdited_;
            pVC.PageStateChanged += OnVCPageStateChanged_;
            pVC.CommitDone += OnVCCommitDone_;

            return pVC;
        }

        unsafe protected LinksSetupVC AddLinksVC(LinksSetupVC pVC)
        {
            pVC.IncreaseRefCount();
            pVC.Initialize();
            m_pVCList.Add(pVC);

            pVC.Edited += OnVCEdited_;
            pVC.PageStateChanged += OnVCPageStateChanged_;
            pVC.CommitDone += OnVCCommitDone_;

            return pVC;
        }

        unsafe protected RulesVC AddRulesVC(RulesVC pVC)
        {
            pVC.IncreaseRefCount();
            pVC.Initialize();
            m_pVCList.Add(pVC);

            pVC.Edited += OnVCEdited_;
            pVC.PageStateChanged += OnVCPageStateChanged_;
            pVC.CommitDone += OnVCCommitDone_;

            return pVC;
        }

        unsafe protected UserMgmtVC AddUserMgmtVC(UserMgmtVC pVC)
        {
            pVC.IncreaseRefCount();
            pVC.Initialize();
            m_pVCList.Add(pVC);

            ((IUserMgmtVcEvents)pVC).Edited += OnVCEdited_;
            ((IUserMgmtVcEvents)pVC).PageStateChanged += OnVCPageStateChanged_;
            ((IUserMgmtVcEvents)pVC).CommitDone += OnVCCommitDone_;

            return pVC;
        }

        unsafe protected ScheduleMgmt.ScheduleVC AddScheduleVC(ScheduleMgmt.ScheduleVC pVC)
        {
            pVC.IncreaseRefCount();
            pVC.Initialize();
            m_pVCList.Add(pVC);

            pVC.Edited += OnVCEdited_;
            pVC.PageStateChanged += OnVCPageStateChanged_;
            pVC.CommitDone += OnVCCommitDone_;

            return pVC;
        }

        unsafe protected LicensePlateWLVC AddLicensePlateVC(LicensePlateWLVC pVC)
        {
            pVC.IncreaseRefCount();
            pVC.Initialize();
            m_pVCList.Add(pVC);

            pVC.Edited += OnVCEdited_;
            pVC.PageStateChanged += OnVCPageStateChanged_;
            pVC.CommitDone += OnVCCommitDone_;

            return pVC;
        }

        unsafe protected SchedulerVC AddSchedulerVC(SchedulerVC pVC)
        {
            pVC.IncreaseRefCount();
            pVC.Initialize();
            m_pVCList.Add(pVC);

            pVC.Edited += OnVCEdited_;
            pVC.PageStateChanged += OnVCPageStateChanged_;
            pVC.CommitDone += OnVCCommitDone_;

            return pVC;
        }

        unsafe protected TextTransactSetupVC AddTextTransactVC(TextTransactSetupVC pVC)
        {
            pVC.IncreaseRefCount();
            pVC.Initialize();
            // TextTransactSetupVC's events, like UserMgmtVC's above, are subscribed through their
            // events interface rather than through the class.
            m_pVCList.Add(pVC);

            ((ITextTransactVcEvents)pVC).Edited += OnVCEdited_;
            ((ITextTransactVcEvents)pVC).PageStateChanged += OnVCPageStateChanged_;
            ((ITextTransactVcEvents)pVC).CommitDone += OnVCCommitDone_;

            return pVC;
        }

        /// <summary>
        /// Holds every VC registered through an Add...VC method, each carrying one reference taken
        /// by this page; the field is null after Destruct_.
        /// </summary>
        protected List<ISetupVC> m_pVCList;

        /// <summary>
        /// Current state of the page.
        /// </summary>
        private CmnClient.SetupPageState_t m_pageState;

        /// <summary>
        /// Which buttons are on the page.
        /// </summary>
        private SetupButton_t m_setupButtons;

        protected bool m_bCloseOnCommit;
        private bool m_bForceChangesPending;

        /// <summary>
        /// Null until it is assigned through TextBoxChangesPending.
        /// </summary>
        private IInfoItemText m_pInfoItemText;

        /// <summary>
        /// Being readonly, these buttons are assigned only during construction. AddCommandButtons_
        /// parents them, PositionCommandButtons_ sets their visibility and placement, and Dispose
        /// frees them on the disposing path.
        /// </summary>
        private readonly Button m_okButton;
        private readonly Button m_cancelButton;
        private readonly Button m_applyButton;
        private readonly Button m_restoreDefaultsButton;
        private readonly Button m_applyToDevicesButton;
        private IButtonControl m_pAcceptButton;
        private IButtonControl m_pCancelButton;

        /// <summary>
        /// Backs GetSelectedDevice; it is disposed only on the disposing path of Dispose.
        /// </summary>
        private readonly NativeHandles.NativeSetupPageImpl m_pNativeImpl;
    }
}
