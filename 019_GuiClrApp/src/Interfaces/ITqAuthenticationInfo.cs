/*
 * Holds a read-only token set: access and refresh tokens, scope, type, expiry time, and the DNS
 * endpoint it belongs to.
 */
using System;
using System.Net;

namespace GuiClr.App.Interfaces
{
    public interface ITqAuthenticationInfo
    {
        string AccessToken { get; }
        string RefreshToken { get; }
        string Scope { get; }
        DateTime Expiration { get; }
        DnsEndPoint EndPoint { get; }
        string TokenType { get; }
    }
}
