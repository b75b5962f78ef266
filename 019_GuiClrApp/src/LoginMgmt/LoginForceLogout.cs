/*
 * A login step dialog that lists the user's other sessions, sorted by name with the first one
 * preselected. Confirming retries the login and asks to log out the selected session. SetLoginInfo
 * and SetLoginHandler must both be called before OK is pressed, because ConfirmCommand_ uses the
 * stored request, manager and handler. IsRetrying lets the controller know whether to keep the
 * request in flight after the dialog closes.
 */
using EagleClr;
using GuiClr.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Localization = EagleClr.Localization;

namespace GuiClr.App.LoginMgmt
{
    public class LoginForceLogout : ProxyBase, ILoginStep, IValidatable, IModalDialogBox
    {
        public LoginForceLogout(List<LoginResultOtherSession> otherSessions)
        {
            // The list is kept by reference and sorted in place, so the caller's list is reordered
            // too.
            m_sessions = otherSessions;
            m_sessions.Sort(delegate(LoginResultOtherSession lhs, LoginResultOtherSession rhs)
            {
                return string.Compare(lhs.Name, rhs.Name);
            });

            // With an empty list nothing is preselected, and Validate will reject OK.
            if (m_sessions.Count > 0)
            {
                m_selectedSession = m_sessions[0];
            }

            m_confirmCommand = new Command(ConfirmCommand_);
            m_cancelCommand = new Command(CancelCommand_);
        }

        public void SetLoginInfo(IGuiManagerBase guiManager, LoginRequest loginReq)
        {
            // The request object is kept and later changed in place (SessionsToLogout), and the
            // same object is returned as the retrying request.
            m_currentRequest = loginReq;
            m_guiManager = guiManager;
            if (m_guiManager == null)
            {
                // Without a passed-in manager the global instance is used.
                m_guiManager = GuiManager.Instance;
            }
        }

        public LoginRequest GetRetryingRequest()
        {
            return m_currentRequest;
        }

        void ConfirmCommand_()
        {
            // With no sessions, OK does nothing and IsRetrying stays false, so the controller
            // finishes the request.
            if (m_sessions.Any())
            {
                List<LoginSessionGid> sessions = new List<LoginSessionGid>();

                // With no selection the request's SessionsToLogout is left unchanged, but the
                // login is still retried with an empty list.
                if (SelectedSession.HasValue)
                {
                    sessions.Add(SelectedSession.Value.Id);
                    m_currentRequest.SessionsToLogout = sessions;
                }

                // The controller reads this flag after the dialog closes to decide whether to keep
                // the request in flight.
                m_bIsRetrying = true;

                ILoginManager mgr = m_guiManager.LoginManager;
                // Without a TOTP code the shorter overload is used with null in that argument.
                // With a code, an empty string is passed there, along with the code and the
                // trust-device flag.
                if (string.IsNullOrWhiteSpace(m_currentRequest.TotpCode))
                {
                    mgr.Login(m_currentRequest.m_clusterId, m_currentRequest.m_userName, m_currentRequest.m_password, null, sessions, m_loginHandler, LoginResultCondition.OnlyAfterLoginComplete, m_currentRequest.MinimumPasswordStrength);
                }
                else
                {
                    mgr.Login(m_currentRequest.m_clusterId, m_currentRequest.m_userName, m_currentRequest.m_password, "", sessions, m_loginHandler, LoginResultCondition.OnlyAfterLoginComplete, m_currentRequest.MinimumPasswordStrength, false, m_currentRequest.TotpCode, m_currentRequest.TotpTrustDevice);
                }
            }
        }

        /// <summary>
        /// Cancel changes nothing, so IsRetrying stays false and the controller ends the request.
        /// </summary>
        void CancelCommand_()
        {
        }

        public void SetLoginHandler(LoginResultHandler handler)
        {
            m_loginHandler = handler;
        }

        bool ILoginStep.IsRetrying
        {
            get { return m_bIsRetrying; }
        }

        public List<LoginResultOtherSession> Sessions
        {
            get { return m_sessions; }
        }

        public LoginResultOtherSession? SelectedSession
        {
            get { return m_selectedSession; }

            set { m_selectedSession = value; }
        }

        #region IValidatable Members

        /// <summary>
        /// Blocks confirmation when no session is selected by showing a warning box and returning
        /// false.
        /// </summary>
        public bool Validate()
        {
            if (!m_selectedSession.HasValue)
            {
                DialogManager.ShowModalMessageBox(
                                Localization.GetString("ForcedLogoutFormNoSectionError"),
                                null,
                                DialogManager.Buttons.Ok,
                                DialogManager.Icon.Warning);
                return false;
            }

            return true;
        }

        #endregion

        #region IModalDialogBox Members

        public System.Windows.Input.ICommand OKCommand
        {
            get { return m_confirmCommand; }
            set { m_confirmCommand = value; }
        }

        public System.Windows.Input.ICommand CancelCommand
        {
            get { return m_cancelCommand; }
            set { m_cancelCommand = value; }
        }

        /// <summary>
        /// OK and Cancel map to OKCommand and CancelCommand.
        /// </summary>
        public DialogManager.Buttons GetButtons()
        {
            return DialogManager.Buttons.OkCancel;
        }

        System.Windows.Input.ICommand m_confirmCommand;
        System.Windows.Input.ICommand m_cancelCommand;
        #endregion

        LoginRequest m_currentRequest;
        bool m_bIsRetrying;
        LoginResultHandler m_loginHandler;
        IGuiManagerBase m_guiManager;
        List<LoginResultOtherSession> m_sessions;
        LoginResultOtherSession? m_selectedSession;
    }
}
