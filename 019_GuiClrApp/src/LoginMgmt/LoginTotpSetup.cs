/*
 * Two-factor enrollment step of the login flow. The secret becomes an otpauth URL for a QR code
 * and is also shown as text in groups of four. The user enters a verification code and may choose
 * to trust the device. SetLoginInfo must come before OK, which stores both values in the request
 * and resubmits the login with an empty new password.
 */
namespace GuiClr.App.LoginMgmt
{
    using GuiClr.Controls;
    using System.Text.RegularExpressions;
    using System.Windows.Input;
    
    public class LoginTotpSetup : ILoginStep, IModalDialogBox
    {
        // private member and dependencies
        private ICommand m_confirmCommand;
        private ICommand m_cancelCommand;
        private string m_secretKey;
        private string m_totpKey;
        private string m_totpCode;
        private bool m_bIsRetrying;
        private bool m_bShowQrCode = true;
        private bool m_bTrustDevice;
        private LoginRequest m_currentRequest;
        private LoginResultHandler m_loginHandler;
        private IGuiManagerBase m_guiManager;

        public LoginTotpSetup(string secret, string userName, string siteName)
        {
            if (string.IsNullOrWhiteSpace(secret)) // QR code generation would fail because the secret was blank or empty
            {
                m_bShowQrCode = false;
            }
            // An empty user name falls back to the current user's name from the environment.
            string user = (string.IsNullOrEmpty(userName) ? System.Environment.UserName : userName);
            m_secretKey = secret;
            SecretUrl = @"otpauth://totp/" + user + "/" + siteName + "?secret=" + secret + "&issuer=RALVIBEX";
            m_confirmCommand = new Command(ConfirmCommand_);
            m_cancelCommand = new Command(CancelCommand_);
        }

        public void SetLoginInfo(IGuiManagerBase guiManager, LoginRequest loginReq)
        {
            m_currentRequest = loginReq;
            m_guiManager = guiManager;
            if (null == m_guiManager)
            {
                m_guiManager = GuiManager.Instance;
            }
        }

        public LoginRequest GetRetryingRequest()
        {
            return m_currentRequest;
        }

        private void ConfirmCommand_()
        {
            m_bIsRetrying = true;
            ILoginManager loginManager = m_guiManager.LoginManager;
            // These are stored on the request first, so a later retry from GetRetryingRequest
            // carries the same code and trust choice; the code's format is not checked here.
            m_currentRequest.TotpCode = VerificationCode;
            m_currentRequest.TotpTrustDevice = TrustDevice;
            // The strength comes from the request, which stays 0 unless a caller set
            // MinimumPasswordStrength.
            loginManager.Login(m_currentRequest.m_clusterId, m_currentRequest.m_userName, m_currentRequest.m_password, "", m_currentRequest.SessionsToLogout,
                        m_loginHandler, LoginResultCondition.None, m_currentRequest.MinimumPasswordStrength, m_currentRequest.m_bSecondaryLogin,
                        VerificationCode, TrustDevice);
        }

        private void CancelCommand_()
        {
            // nothing to do here. the dialog closes automatically
        }

        public void SetLoginHandler(LoginResultHandler handler)
        {
            m_loginHandler = handler;
        }

        bool ILoginStep.IsRetrying => m_bIsRetrying;

        public string SecretUrl
        {
            get { return m_totpKey; }
            set { m_totpKey = value; }
        }
        public bool TrustDevice
        {
            get { return m_bTrustDevice; }
            set { m_bTrustDevice = value; }
        }

        /// <summary>
        /// Inserts a space after every four characters, so "ABCDEFGHIJ" becomes "ABCD EFGH IJ"; a
        /// length that is a multiple of four leaves a trailing space.
        /// </summary>
        private string AddSpaceToKey()
        {
            return Regex.Replace(m_secretKey, ".{4}", "$0 ");
        }

        /// <summary>
        /// The getter always returns the spaced form, so setting a value read from it regroups the
        /// spaced text. A null key makes the getter throw from Regex.Replace.
        /// </summary>
        public string SecretKey
        {
            get { return AddSpaceToKey(); }
            set { m_secretKey = value; }
        }

        public string VerificationCode
        {
            get { return m_totpCode; }
            set { m_totpCode = value; }
        }

        public bool ShowQrCode
        {
            get { return m_bShowQrCode; }
        }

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

        /// <summary>
        /// Declared as ILoginStep's member, so it cannot be called directly on a LoginTotpSetup
        /// reference.
        /// </summary>
        DialogManager.Buttons ILoginStep.GetButtons()
        {
            return DialogManager.Buttons.OkCancel;
        }
    }
}
