/*
 * Exchanges a session token for OAuth tokens, then keeps them fresh with the stored refresh token,
 * and can revoke them. Each public method first fetches the discovery document for the token or
 * revocation endpoint and records the outcome in AuthResult, which the next call reads. A
 * successful exchange discards the session token, so later calls use only the refresh token. The
 * static semaphore is separate from the password authenticator's, but every instance of this class
 * shares it, so their calls run one at a time.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.Client;
using System.IdentityModel.Tokens.Jwt;

namespace Tranquility.Net
{
    public class TqSessionTokenAuthenticator : IAuthenticator
    {
        private string SessionToken { get; set; }
        public string DefaultScope { get; } = "openid offline_access";
        public string CustomScope { get; set; } = "";
        public string ClientId { get; set; } = "legacy";
        public AuthResult AuthResult { get; set; }
        private static readonly SemaphoreSlim _authLock = new SemaphoreSlim(1, 1);
        private bool HasSessionToken => SessionToken != null;
        private bool HasRefreshToken => AuthResult?.RefreshToken != null;

        public TqSessionTokenAuthenticator(string sessionToken)
        {
            SessionToken = sessionToken;
        }

        public async Task<AuthResult> AuthenticateAsync(HttpClient httpClient, Uri discoveryDocumentEndpoint)
        {
            // The finally block always releases this lock, even when discovery, the token request
            // or JWT parsing throws.
            await _authLock.WaitAsync();

            try
            {
                DiscoveryDocumentResponse discoveryDocument =
                    await httpClient.GetDiscoveryDocumentAsync(
                        discoveryDocumentEndpoint.ToString());

                if (discoveryDocument.IsError)
                {
                    // A failed discovery replaces AuthResult but carries over the stored refresh
                    // token so a later refresh is still possible.
                    return AuthResult =
                        new AuthResult
                        {
                            Authenticated = false, Error = discoveryDocument.Error,
                            RefreshToken = AuthResult?.RefreshToken
                        };
                }

                TokenResponse tokenResponse = null;
                // The session token wins over a refresh token. If neither exists, no request is
                // sent and the result is unauthenticated with an empty error.
                if (HasSessionToken)
                {
                    // A token exchange request with a custom subject token type; the scope is the
                    // defaults, a space, then CustomScope.
                    tokenResponse =
                        await httpClient.RequestTokenExchangeTokenAsync(
                            new TokenExchangeTokenRequest
                            {
                                Address = discoveryDocument.TokenEndpoint,
                                SubjectToken = SessionToken,
                                SubjectTokenType = "urn:ietf:params:oauth:token-type:ralvibex_session_token",
                                ClientId = ClientId,
                                Scope = DefaultScope + " " + CustomScope
                            });
                }
                else if (HasRefreshToken)
                {
                    tokenResponse =
                        await httpClient.RequestRefreshTokenAsync(
                            new RefreshTokenRequest
                            {
                                Address = discoveryDocument.TokenEndpoint,
                                RefreshToken = AuthResult?.RefreshToken,
                                ClientId = ClientId,
                                Scope = DefaultScope + " " + CustomScope
                            });
                }

                // Written as == false so that a null response, from the no-token case, falls
                // through to the failure result.
                if (tokenResponse?.IsError == false)
                {
                    ClearSessionToken();
                    // The token is only parsed, and parsing throws if it is malformed; its issuer,
                    // UTC expiry and claims are copied into the result.
                    var jwt = new JwtSecurityTokenHandler().ReadJwtToken(tokenResponse.AccessToken);

                    return AuthResult =
                        new AuthResult
                        {
                            Authenticated = true,
                            AccessToken = tokenResponse.AccessToken,
                            RefreshToken = tokenResponse.RefreshToken,
                            Issuer = jwt.Issuer,
                            Expiration = jwt.ValidTo,
                            Claims = jwt.Claims
                        };
                }

                // This result drops the refresh token. A rejected exchange leaves SessionToken
                // set, so the next call retries it.
                return AuthResult = new AuthResult {Authenticated = false, Error = tokenResponse?.ErrorDescription ?? ""};
            }
            finally
            {
                _authLock.Release();
            }
        }

        public async Task<bool> RevokeTokenAsync(HttpClient httpClient, Uri baseServerUri)
        {
            await _authLock.WaitAsync();

            try
            {
                DiscoveryDocumentResponse discoveryDocument =
                    await httpClient.GetDiscoveryDocumentAsync(
                        baseServerUri.ToString());

                if (discoveryDocument.IsError)
                {
                    // Replacing AuthResult discards both tokens.
                    AuthResult = new AuthResult {Authenticated = false, Error = discoveryDocument.Error};
                    return false;
                }

                // Revocation targets the refresh token, while the access token authenticates the
                // request as a bearer header.
                var request = new TokenRevocationRequest
                {
                    Address = discoveryDocument.RevocationEndpoint,
                    ClientId = ClientId,
                    Token = AuthResult?.RefreshToken,
                    TokenTypeHint = "refresh_token"
                };
                request.SetBearerToken(AuthResult?.AccessToken);
                TokenRevocationResponse tokenRevocationResponse =
                    await httpClient.RevokeTokenAsync(request);


                // The tokens are kept; only Authenticated is cleared, in place, on the object that
                // other holders share.
                if (!tokenRevocationResponse.IsError && AuthResult != null)
                {
                    AuthResult.Authenticated = false;
                }

                return !tokenRevocationResponse.IsError;
            }
            finally
            {
                _authLock.Release();
            }
        }

        /// <summary>
        /// After this runs, HasSessionToken is false and refreshes take over.
        /// </summary>
        private void ClearSessionToken()
        {
            SessionToken = null;
        }
    }
}
