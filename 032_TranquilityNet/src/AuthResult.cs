/*
 * Carries the outcome of an authenticator call: whether it succeeded, the tokens with their expiry
 * and claims, or an error. The setters are internal, so code outside the assembly can only read
 * it.
 */
using System;
using System.Collections.Generic;
using System.Security.Claims;

namespace Tranquility.Net
{
    public class AuthResult
    {
        public bool Authenticated { get; internal set; }
        public string Scope { get; internal set; } = "";
        public string AccessToken { get; internal set; }
        public string RefreshToken { get; internal set; }
        public DateTime Expiration { get; internal set; }
        public IEnumerable<Claim> Claims { get; internal set; } = new List<Claim>();
        public string Issuer { get; internal set; } = "";
        public string Error { get; internal set; } = "";

        public override string ToString()
        {
            // The status fields go on the first line and the access token on a second one.
            return $"Authenticated={Authenticated} Scope={Scope} Issuer={Issuer} Error={Error}\nAccessToken={AccessToken}";
        }
    }
}
