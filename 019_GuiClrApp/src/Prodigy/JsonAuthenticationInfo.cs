/*
 * Flattens authentication info into the JSON shape sent over the pipe as an oauthToken message,
 * with snake_case names fixed by JsonProperty. The copying constructor reads each field of the
 * source once; the parameterless one leaves every property at its default, and Json.NET can still
 * fill the private setters because they carry JsonProperty.
 */
using GuiClr.App.Interfaces;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace GuiClr.App.Prodigy
{
    [ExcludeFromCodeCoverage]
    public class JsonAuthenticationInfo : IJsonAuthenticationInfo
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; private set; }

        [JsonProperty("expires_in")]
        public long Expiration { get; private set; }

        [JsonProperty("token_type")]
        public string TokenType { get; private set; }

        [JsonProperty("refresh_token")]
        public string RefreshToken { get; private set; }

        [JsonProperty("scope")]
        public string Scope { get; private set; }

        [JsonProperty("endpoint")]
        public string EndPoint { get; private set; }

        [JsonProperty("port")]
        public string Port { get; private set; }

        public JsonAuthenticationInfo()
        {
        }

        public JsonAuthenticationInfo(ITqAuthenticationInfo authenticationInfo)
        {
            AccessToken = authenticationInfo.AccessToken;
            // SpecifyKind relabels the value as UTC without converting it, and the offset then
            // gives whole Unix seconds: 1970-01-01 00:01:00 becomes 60, an absolute time rather
            // than a duration.
            Expiration = ((System.DateTimeOffset)System.DateTime.SpecifyKind(authenticationInfo.Expiration, System.DateTimeKind.Utc)).ToUnixTimeSeconds();
            TokenType = authenticationInfo.TokenType;
            RefreshToken = authenticationInfo.RefreshToken;
            Scope = authenticationInfo.Scope;
            EndPoint = authenticationInfo.EndPoint.Host;
            Port = authenticationInfo.EndPoint.Port.ToString();
        }
    }
}
