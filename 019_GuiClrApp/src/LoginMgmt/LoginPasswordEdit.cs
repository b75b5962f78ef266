/*
 * Password-change step of the login flow, built on the UserPasswordEdit checks. SetLoginInfo must
 * be called before OK is used, because confirming reads the stored request and gui manager. On a
 * valid entry the OK command resubmits the login with the request's old password and the new one,
 * then stores the new password in the request. Cancel does nothing.
 */
namespace GuiClr.App.LoginMgmt
{
    using GuiClr;
    using GuiClr.Controls;
    using System.ComponentModel.DataAnnotations;
    using System.Windows.Input;

    public class LoginPasswordEdit : UserPasswordEdit, ILoginStep, IModalDialogBox
    {
        // private member and dependencies
        private ICommand m_confirmCommand;
        private ICommand m_cancelCommand;
        private LoginRequest m_currentRequest;
        private bool m_bIsRetrying;
        private LoginResultHandler m_loginHandler;
        private IGuiManagerBase m_guiManager;

        public LoginPasswordEdit(int minPasswordStrength)
            : base(minPasswordStrength)
        {
            m_confirmCommand = new Command(ConfirmCommand_);
            m_cancelCommand = new Command(CancelCommand_);
        }

        public void SetLoginInfo(IGuiManagerBase guiManager, LoginRequest loginReq)
        {
            m_currentRequest = loginReq;
            m_guiManager = guiManager;
            // A null manager falls back to the GuiManager singleton.
            if (null == m_guiManager)
            {
                m_guiManager = GuiManager.Instance;
            }
        }

        public void SetLoginHandler(LoginResultHandler handler)
        {
            m_loginHandler = handler;
        }

        public LoginRequest GetRetryingRequest()
        {
            return m_currentRequest;
        }

        private void ConfirmCommand_()
        {
            // If any of these checks fails, OK does nothing: there is no login call and the
            // retrying flag is not set.
            if (IsPasswordSet&& !IsPasswordMismatch && !IsPasswordWeak && !IsPasswordTooShort)
            {
                m_bIsRetrying = true;
                // The required strength comes from the base class evaluator, not from the request.
                m_guiManager.LoginManager.Login(m_currentRequest.m_clusterId, m_currentRequest.m_userName, m_currentRequest.m_password, Password, m_currentRequest.SessionsToLogout, 
                    m_loginHandler, LoginResultCondition.None, m_passwordStrengthEvaluator.RequiredPasswordStrength, m_currentRequest.m_bSecondaryLogin,
                    m_currentRequest.TotpCode, m_currentRequest.TotpTrustDevice);

                // This is set after the call, so GetRetryingRequest then hands out the request
                // with the new password.
                m_currentRequest.m_password = Password;
            }
        }

        private void CancelCommand_()
        {
            // nothing to do here. the dialog closes automatically
        }

        bool ILoginStep.IsRetrying => m_bIsRetrying;

        /// <summary>
        /// The setters replace the commands built in the constructor.
        /// </summary>
        public ICommand OKCommand
        {
            get { return m_confirmCommand; }
            set { m_confirmCommand = value; }
        }

        public ICommand CancelCommand
        {
            get { return m_cancelCommand; }
            set { m_cancelCommand = value; }
        }

        public DialogManager.Buttons GetButtons()
        {
            return DialogManager.Buttons.OkCancel;
        }
    }
}
