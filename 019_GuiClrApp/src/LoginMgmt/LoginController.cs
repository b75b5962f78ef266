/*
 * Runs a login request. It records the request by cluster id, gets credentials on a thread-pool
 * task (an OAuth token for federated logins), and then passes them to the login manager. Results
 * come back to OnLoginResult_, which may show a follow-up step dialog. A step that retries
 * replaces the stored request; otherwise the request is removed and the caller's handler is called
 * with the cluster id. The in-flight dictionary is the state that all of these methods share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Threading;

using EagleClr;
using GuiClr;
using GuiClr.Controls;

namespace GuiClr.App.LoginMgmt
{
    public class LoginController
    {
        static private readonly Logger m_logger = new Logger("GuiClr.App.LoginMgmt.LoginController");
        /// <summary>
        /// Keyed by cluster id, so a server Gid and a cluster Gid for the same cluster share one
        /// entry. Dictionary.Add throws if a second Login for a cluster starts before the first one
        /// has been removed.
        /// </summary>
        Dictionary<Gid, LoginRequest> m_loginInFlight = new Dictionary<Gid, LoginRequest>();
        LoginResults m_genericResult = new LoginResults();
        string m_cloudToken = String.Empty;
        Oauth m_oauth;

        public LoginController()
        {
            m_oauth = new Oauth(null, null);
        }

        public LoginController(Oauth oauth)
        {
            m_oauth = oauth;
        }

        /// <summary>
        /// Because the method is async void, the caller cannot await it or catch its exceptions.
        /// The outcome is reported only through the handler.
        /// </summary>
        public async void Login(IGuiManager guiManager, Gid id, String siteName, String userName, String password, LoginResultCondition resultCondition, LoginCompleteHandler handler, bool bWindowsLogin = true, bool bSecondaryLogin = false, bool bCloudLogin = false, bool bFedAuthLogin = false)
        {
            // server_host is null when no server matches the cluster or the server has no secure
            // endpoint. It is only stored in the request.
            var server = guiManager.SystemCatalog.Servers.FirstOrDefault(s => s.Id?.ToClusterGid == id.ToClusterGid);

            var server_host = server?.SecureEndpoints.FirstOrDefault()?.Host;

            // The request must be in the dictionary before the retrieval task runs, because
            // RetrieveCredentials_ looks it up by id.
            m_loginInFlight.Add(id.ToClusterGid, new LoginRequest(id.ToClusterGid, siteName, userName, password, server_host, handler, resultCondition, bWindowsLogin, bSecondaryLogin, bCloudLogin, bFedAuthLogin));

            CredentialRetrievalResult retrievalResult = await Task<CredentialRetrievalResult>.Run(() => RetrieveCredentials_(id.ToClusterGid));

            await OnCredentialRetrievalResult_(id, retrievalResult, guiManager.LoginManager);
        }

        CredentialRetrievalResult RetrieveCredentials_(ClusterGid id)
        {
            LoginRequest request;

            // If no request is found, Unknown is returned, but the continuation also finds no
            // request and returns without calling the handler.
            if (!m_loginInFlight.TryGetValue(id, out request))
            {
                return CredentialRetrievalResult.Unknown;
            }

            CredentialRetrievalResult result = CredentialRetrievalResult.Success;

            if (request.m_bFedAuthLogin)
            {
                // For federated logins the token overwrites the stored password on the shared
                // request object, so the later loginMgr.Login call sends the token. GetOauthToken
                // also sets the result.
                request.m_password = m_oauth.GetOauthToken(id, request.m_userName, out result);
            }

            return result;
        }

        async Task OnCredentialRetrievalResult_(Gid id, CredentialRetrievalResult result, ILoginManager loginMgr)
        {
            LoginRequest request;

            if (!m_loginInFlight.TryGetValue(id.ToClusterGid, out request))
            {
                return;
            }

            if (CredentialRetrievalResult.Success == result)
            {
                loginMgr.Login(id, request.m_userName, request.m_password, OnLoginResult_, request.m_condition, request.m_bSecondaryLogin, request.m_bCloudLogin, request.m_bFedAuthLogin);
            }
            else
            {
                string loginErrorMessage = String.Empty;

                // OauthUserError leaves the message empty, so nothing is added below. Every other
                // failure adds the generic message formatted with the site name.
                switch (result)
                {
                    case CredentialRetrievalResult.OauthUserError:
                        break;

                    case CredentialRetrievalResult.OauthDomainNotSupported:
                    case CredentialRetrievalResult.OauthTokenRetrievalFailed:
                    default:
                        loginErrorMessage = Localization.GetString("LoginErrorMessage") % request.m_siteName;
                        break;
                }

                if (!String.IsNullOrEmpty(loginErrorMessage))
                {
                    m_genericResult.AddResult(loginErrorMessage);
                }

                m_logger.Debug(m_genericResult.Results.ToString().Replace('{', ' ').Replace('}', ' '));
                // The request is removed before the handler runs, so a handler that starts a new
                // Login for the same cluster does not hit a duplicate key.
                m_loginInFlight.Remove(id.ToClusterGid);
                // call back to UI
                request.m_handler(id.ToClusterGid);
            }
        }

        void OnLoginResult_(ClusterGid clusterId, LoginResult result, List<LoginResultOtherSession> otherSessions, int minimumPasswordStrength, byte[] totpKey)
        {
            LoginRequest request;

            if (!m_loginInFlight.TryGetValue(clusterId, out request))
            {
                return;
            }

            // The strength is stored on the request so that a retry step can pass it back to the
            // login manager.
            request.MinimumPasswordStrength = minimumPasswordStrength;

            LoginStepFactory factory = new LoginStepFactory();
            // A null dialog means no further step, and the request is finished below.
            ILoginStep resultDialog = factory.GenerateDialog(request, result, otherSessions, minimumPasswordStrength, totpKey, m_genericResult);

            bool showModal = false;

            if (resultDialog != null)
            {
                // A retrying step reports back to this same method, so each step in a chain of
                // dialogs passes through here again.
                resultDialog.SetLoginHandler(OnLoginResult_);
                DialogManager.ShowModalMessageBox(resultDialog, request.m_siteName, resultDialog.GetButtons());
                // Despite its name, showModal holds whether the step started a retry. The dialog
                // has already closed at this point.
                showModal = resultDialog.IsRetrying;

                if (showModal)
                {
                    LoginRequest retryingRequest = resultDialog.GetRetryingRequest();

                    // The indexer is used instead of Add because the entry already exists under
                    // this cluster id.
                    m_loginInFlight[retryingRequest.m_clusterId] = retryingRequest;
                }
            }

            if (!showModal)
            {
                // The request is finished: it is removed and the caller's handler is called once.
                m_loginInFlight.Remove(request.m_clusterId);
                request.m_handler(clusterId);
            }
        }
    }
}
