/*
 * Mutable record of one login attempt, passed between login steps. The constructor fills in
 * identity, handler and login-type flags. The TOTP code, trust flag, sessions to log out and
 * minimum strength are set later through properties. Steps such as LoginPasswordEdit and
 * LoginTotpSetup overwrite fields before they resubmit the login.
 */
namespace GuiClr.App.LoginMgmt
{
    using System.Collections.Generic;

    public class LoginRequest
    {
        public Gid m_clusterId;
        public string m_siteName;
        public string m_userName;
        public string m_password;
        public LoginCompleteHandler m_handler;
        public bool m_bWindowsTypeLogin;
        public bool m_bSecondaryLogin;
        public bool m_bCloudLogin;
        public bool m_bFedAuthLogin;
        public LoginResultCondition m_condition;
        private string m_host;
        /// <summary>
        /// Starts empty rather than null, so an unset code is still a string.
        /// </summary>
        private string m_totpCode = "";
        private bool m_bTotpTrustDevice;
        private List<LoginSessionGid> m_sessionsToLogout;
        /// <summary>
        /// Not set by the constructor, so it stays 0 until assigned; LoginTotpSetup passes it to
        /// Login.
        /// </summary>
        private int m_minimumPasswordStrength;

        /// <summary>
        /// The last two flags default to false when they are omitted.
        /// </summary>
        public LoginRequest(
            Gid clusterId,
            string siteName,
            string userName,
            string password,
            string host,
            LoginCompleteHandler handler,
            LoginResultCondition condition,
            bool bWindowsLogin,
            bool bSecondaryLogin,
            bool bCloudLogin = false,
            bool bFedAuthLogin = false)
        {
            m_clusterId = clusterId;
            m_siteName = siteName;
            m_userName = userName;
            m_password = password;
            m_handler = handler;
            m_bWindowsTypeLogin = bWindowsLogin;
            m_bSecondaryLogin = bSecondaryLogin;
            m_bCloudLogin = bCloudLogin;
            m_bFedAuthLogin = bFedAuthLogin;
            m_condition = condition;
            // Starts as an empty list so callers can add sessions without creating one; the setter
            // can still replace it, including with null.
            m_sessionsToLogout = new List<LoginSessionGid>();
            m_host = host;
        }

        public string TotpCode
        {
            get { return m_totpCode; }
            set { m_totpCode = value; }
        }

        public List<LoginSessionGid> SessionsToLogout
        {
            get { return m_sessionsToLogout; }
            set { m_sessionsToLogout = value; }
        }

        public bool TotpTrustDevice
        {
            get { return m_bTotpTrustDevice; }
            set { m_bTotpTrustDevice = value; }
        }
        public int MinimumPasswordStrength
        {
            get { return m_minimumPasswordStrength; }
            set { m_minimumPasswordStrength = value; }
        }

        public string Host
        {
            get { return m_host; }
            set { m_host = value; }
        }
    }
}
