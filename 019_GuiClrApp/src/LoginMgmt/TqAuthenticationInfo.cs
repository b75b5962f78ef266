using GuiClr.App.Interfaces;
using Newtonsoft.Json;
using System;
using System.Net;

namespace GuiClr.App.LoginMgmt
{
	/// <summary>
	/// Implements the ITqAuthenticationInfo interface
	/// </summary>
    public class TqAuthenticationInfo : ITqAuthenticationInfo
    {

        /// <summary>
        /// Authentication service access token
        /// </summary>
        public string AccessToken { get; }

        /// <summary>
        /// Refresh access token
        /// </summary>
        public string RefreshToken { get; }

        /// <summary>
        /// Access token expiration date time in UTC
        /// </summary>
        public DateTime Expiration { get; }

        /// <summary>
        /// Service endpoint associated with cluster (acs authority)
        /// </summary>
        public DnsEndPoint EndPoint { get; }

        /// <summary>
        /// Authentication type, defaults to Bearer
        /// </summary>
        public string TokenType { get; }

        /// <summary>
        /// Scopes allow a service to specify the operations that authenticated entities can perform
        /// </summary>
        public string Scope { get; }

        /// <summary>
        /// Create a new instance
        /// </summary>
        /// <param name="accessToken">Access token</param>
        /// <param name="refreshToken">Refresh access token</param>
        /// <param name="scope">Scopes allow a service to specify the operations that authenticated entities can perform</param>
        /// <param name="expiration">Access token expiration (UTC)</param>
        /// <param name="endPoint">Service endpoint associated with cluster</param>
        /// <param name="tokenType">Authentication type, defaults to Bearer</param>
        public TqAuthenticationInfo(string accessToken, string refreshToken, string scope, DateTime expiration, DnsEndPoint endPoint, string tokenType = "Bearer")
        {
            AccessToken = accessToken;
            RefreshToken = refreshToken;
            Scope = scope;
            Expiration = expiration;
            EndPoint = endPoint;
            TokenType = tokenType;
        }
    }
}
