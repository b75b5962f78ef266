/*
 * Obtains an OpenID Connect id token through the authorization code flow with PKCE. GetOauthToken
 * first asks the cluster's first secure server for the identity provider assigned to the username,
 * then checks that the provider has a client id, a redirect URI and https authorization and token
 * endpoints. It then creates a random code verifier and shows the authorization URL through the
 * code retriever to obtain a code. Finally it posts the code and verifier to the token endpoint
 * and returns the id_token. Each stage turns failures into an empty string, which GetOauthToken
 * maps to a CredentialRetrievalResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using EagleClr;
using Newtonsoft.Json;
using NetCs.Http;

namespace GuiClr.App.LoginMgmt
{
    public class Oauth
    {
        /// <summary>
        /// Both dependencies are optional so tests can inject them. Otherwise it uses the
        /// GuiManager singleton and the browser-based retriever.
        /// </summary>
        public Oauth(GuiManager guiManager = null, IOauthAuthorizationCodeRetriever codeRetriever = null)
        {
            m_guiManager = guiManager ?? GuiManager.Instance;
            m_codeRetriever = codeRetriever ?? new OauthAuthorizationCodeRetriever();
        }

        /// <summary>
        /// Returns the id token or an empty string. On failure, result records which stage failed;
        /// result stays Success only when a non-empty token comes back.
        /// </summary>
        public virtual string GetOauthToken(ClusterGid gid, string username, out CredentialRetrievalResult result)
        {
            result = CredentialRetrievalResult.Success;
            var idp = RetrieveIdentityProvider_(gid, username);
            if (idp == null || !IdpIsValid_(idp))
            {
                result = CredentialRetrievalResult.OauthDomainNotSupported;
                return string.Empty;
            }

            // The same verifier must go both into the challenge sent with the authorization
            // request and into the token request, so it is created once here.
            var codeVerifier = GenerateCodeVerifier_();
            var code = AuthorizeIdentityProvider_(idp, username, codeVerifier);
            if (string.IsNullOrEmpty(code))
            {
                result = CredentialRetrievalResult.OauthUserError;
                return string.Empty;
            }
            var token = RetrieveToken_(idp, code, codeVerifier);
            if (string.IsNullOrEmpty(token))
            {
                result = CredentialRetrievalResult.OauthTokenRetrievalFailed;
            }
            return token;
        }

        private IdentityProvider RetrieveIdentityProvider_(ClusterGid gid, string username)
        {
            // Blocks on the HTTP call with .Result. Any transport error or non-JSON body ends as a
            // null provider.
            var client = m_guiManager.HttpClientFactory.GetHttpClient(HttpClientType.SASClient);
            // Uses only the first secure endpoint of the first server in the cluster. If any link
            // in that chain is null, no provider is returned.
            var serverUri = m_guiManager.SystemCatalog.GetServers(gid)?.FirstOrDefault()?.SecureEndpoints?.FirstOrDefault()?.ToUri();
            if (serverUri == null)
            {
                return null;
            }

            // An absolute path, so it replaces whatever path the endpoint URI had.
            serverUri = new Uri(serverUri, k_serverIdpPath);
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Get,
                RequestUri = serverUri,
                Headers =
                {
                    {k_msiUsernameHeader, username}
                }
            };

            var response = SendHttpAsync_(client, request).Result;
            try
            {
                return JsonConvert.DeserializeObject<IdentityProvider>(response);
            }
            catch
            {
                return null;
            }
        }

        private string AuthorizeIdentityProvider_(IdentityProvider idp, string username, string codeVerifier)
        {
            // Reaching here implies IdpIsValid_ passed, so Configuration and an https
            // AuthorizationEndpoint exist.
            var builder = new UriBuilder(idp.Configuration.AuthorizationEndpoint);
            var query = HttpUtility.ParseQueryString(string.Empty);

            query["client_id"] = idp.ClientId;
            query["response_type"] = "code";
            query["redirect_uri"] = idp.RedirectUri;
            query["scope"] = "openid email";
            query["state"] = "state-296bc9a0-a2a2-4a57-be1a-d0e2fd9bb601";
            query["login_hint"] = username;
            query["code_challenge_method"] = "S256";
            // Only the SHA-256 challenge is sent here. The verifier itself goes to the token
            // endpoint later, so the provider can match the two requests.
            query["code_challenge"] = GenerateCodeChallenge_(codeVerifier);

            builder.Query = query.ToString();
            // Returns whatever code the retriever reports, which is empty or null when no code was
            // obtained.
            return m_codeRetriever.RetrieveAuthenticationCode(builder.ToString());
        }

        private string RetrieveToken_(IdentityProvider idp, string code, string codeVerifier)
        {
            // Picks the client type from a config flag, read with a default of false, and takes
            // the client from the GuiManager singleton rather than from the injected m_guiManager.
            var clientType = EagleClr.ConfigItems.GetBoolConfigItem("GuiClr/App", "HttpDisableServerCertificateValidation", false) ?
                         HttpClientType.SASClient :
                         HttpClientType.StandardClient;
            var client = GuiManager.Instance.HttpClientFactory.GetHttpClient(clientType);
            var content = new Dictionary<string, string>
            {
                { "grant_type", "authorization_code" },
                { "code", code },
                { "redirect_uri", idp.RedirectUri },
                { "code_verifier", codeVerifier },
                { "client_id", idp.ClientId }
            };

            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                Content = new FormUrlEncodedContent(content),
                RequestUri = new Uri(idp.Configuration.TokenEndpoint)
            };

            var response = SendHttpAsync_(client, request).Result;
            var idToken = string.Empty;
            try
            {
                // Only the id_token field is returned, not the access token. A missing field, an
                // empty body, or JSON whose values are not all strings yields an empty string.
                JsonConvert.DeserializeObject<Dictionary<string, string>>(response)?.TryGetValue("id_token", out idToken);
                return idToken;
            }
            catch
            {
                return string.Empty;
            }
        }

        private async Task<string> SendHttpAsync_(HttpClient client, HttpRequestMessage request)
        {
            try
            {
                // The status code is not checked, so the body of an error response is returned
                // just like a success body. Only an exception maps to an empty string.
                var response = await client.SendAsync(request).ConfigureAwait(continueOnCapturedContext: false);
                return await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
            }
            catch
            {
                return string.Empty;
            }
        }

        private string GenerateCodeVerifier_()
        {
            var choices = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1234567890-_.~";
            // Builds a placeholder string of random length and replaces each character with a
            // random pick from the unreserved URI characters, so the verifier contains only
            // characters that need no escaping.
            return string.Concat(new string('\0', SecureRand.Generate(43, 128))
                                                .Select(c => choices[SecureRand.Generate(0, choices.Length - 1)]));
        }

        private string GenerateCodeChallenge_(string codeVerifier)
        {
            using (var sha = SHA256.Create())
            {
                // Base64url-encodes the SHA-256 digest without padding, as the S256 method
                // requires. The 32-byte digest gives 44 Base64 characters ending in one '=', which
                // leaves 43 characters after '+'→'-', '/'→'_' and padding removal.
                return string.Concat(Convert.ToBase64String(sha.ComputeHash(Encoding.ASCII.GetBytes(codeVerifier)))
                                        .Select(c =>
                                        {
                                            switch (c)
                                            {
                                                case '+': return '-';
                                                case '/': return '_';
                                                default: return c;
                                            }
                                        })
                                        .Where(c => c != '='));
            }
        }

        private bool IdpIsValid_(IdentityProvider idp)
        {
            return !string.IsNullOrEmpty(idp.ClientId) &&
                   !string.IsNullOrEmpty(idp.RedirectUri) &&
                   idp.Configuration != null &&
                   UriIsValidSecure_(idp.Configuration.AuthorizationEndpoint) &&
                   UriIsValidSecure_(idp.Configuration.TokenEndpoint);
        }

        private bool UriIsValidSecure_(string uri)
        {
            // The well-formedness check runs first, so new Uri never sees a malformed string.
            // Plain http URLs are rejected.
            return Uri.IsWellFormedUriString(uri, UriKind.Absolute) &&
                   new Uri(uri).Scheme == Uri.UriSchemeHttps;
        }

        private static readonly Logger m_logger = new Logger("GuiClr.App.LoginMgmt.Oauth");

        private const string k_serverIdpPath = "/fedauth/idp";
        /// <summary>
        /// The server reads the username from this header to choose the identity provider.
        /// </summary>
        private const string k_msiUsernameHeader = "X-msi-username";

        private readonly GuiManager m_guiManager;
        private readonly IOauthAuthorizationCodeRetriever m_codeRetriever;
    }
}
