/*
 * Obtains OAuth tokens for a user, first with a username and password and afterwards with the
 * stored refresh token, and can revoke them. Both public methods find the token or revocation
 * endpoint through the discovery document and store their outcome in AuthResult, which later calls
 * read back. The credentials are dropped after the first successful token request, so each later
 * AuthenticateAsync refreshes instead. One static semaphore is shared by every instance of this
 * class, so only one authentication or revocation runs at a time across all of them.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.Client;
using System.IdentityModel.Tokens.Jwt;

namespace Tranquility.Net
{
    public class TqPasswordAuthenticator : IAuthenticator
    {
        private string Username { get; set; }
        private string Password { get; set; }
        public string DefaultScope { get; } = "openid offline_access";
        public string CustomScope { get; set; } = "";
        public string ClientId { get; set; } = "legacy";
        public AuthResult AuthResult { get; set; }
        private static readonly SemaphoreSlim _authLock = new SemaphoreSlim(1, 1);
        private bool HasCredentials => Username != null && Password != null;
        private bool HasRefreshToken => AuthResult?.RefreshToken != null;

        public TqPasswordAuthenticator(string username, string password)
        {
            Username = username;
            Password = password;
        }

        public async Task<AuthResult> AuthenticateAsync(HttpClient httpClient, Uri discoveryDocumentEndpoint)
        {
            // The lock is released in the finally block, so a throwing HTTP call or token parse
            // still frees it before the exception reaches the caller.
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
                // Credentials take priority over a refresh token. With neither, tokenResponse
                // stays null and the call ends in an unauthenticated result with an empty error.
                if (HasCredentials)
                {
                    // Scope joins the defaults and CustomScope; with CustomScope "api" it becomes
                    // "openid offline_access api".
                    tokenResponse =
                        await httpClient.RequestPasswordTokenAsync(
                            new PasswordTokenRequest
                            {
                                Address = discoveryDocument.TokenEndpoint,
                                UserName = Username?.ToString() ?? "",
                                Password = Password?.ToString() ?? "",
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

                // The comparison with false is needed because tokenResponse may be null, and
                // null?.IsError yields null, which is not false.
                if (tokenResponse?.IsError == false)
                {
                    ClearCredentials();
                    // ReadJwtToken parses the access token and throws if it is not a well-formed
                    // JWT; the issuer, expiry (ValidTo, in UTC) and claims are copied into the
                    // result.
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

                // Unlike the result after a discovery failure, this one holds no refresh token.
                // After a failed password request the credentials are still set, so the next call
                // tries them again.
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
                    // This replaces AuthResult, so the stored tokens are lost and Authenticated
                    // becomes false.
                    AuthResult = new AuthResult {Authenticated = false, Error = discoveryDocument.Error};
                    return false;
                }

                // The refresh token is the one revoked, hinted as such, and the access token is
                // sent as a bearer header. Either may be null if no authentication has succeeded.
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


                // Only the flag changes. The tokens stay in the same AuthResult object, so anyone
                // holding it, such as ConnectionInfo, sees the change.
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
        /// Called only after a successful token response, which switches later calls to the refresh
        /// path.
        /// </summary>
        private void ClearCredentials()
        {
            Username = null;
            Password = null;
        }
    }
}
