using GuiClr.App.Interfaces;

namespace GuiClr.App.LoginMgmt
{
    /// <summary>
    /// Represents a login result with session token and access token.
    /// </summary>
    public class TqAuthResult
    {
        /// <summary>
        /// Create a login result.
        /// </summary>
        public TqAuthResult(TqLoginResult loginResult,
                            string sessionToken = null,
                            ITqAuthenticationInfo authenticationInfo = null)
        {
            // Session token and authentication info default to null, which callers should expect
            // for results other than success.
            LoginResult = loginResult;
            SessionToken = sessionToken;
            AuthenticationInfo = authenticationInfo;
        }

        /// <summary>
        ///  Login result
        /// </summary>
        public TqLoginResult LoginResult { get; }

        /// <summary>
        ///  Session token of the authenticated user
        /// </summary>
        public string SessionToken { get; }

        /// <summary>
        ///  Authentication info of the authenticated user
        /// </summary>
        public ITqAuthenticationInfo AuthenticationInfo { get; }
    }
}
