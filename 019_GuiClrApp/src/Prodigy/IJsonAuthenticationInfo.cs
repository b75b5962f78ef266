// ReSharper disable InconsistentNaming

namespace GuiClr.App.Prodigy
{
    /// <summary>
    /// JSON-shaped token data. Unlike ITqAuthenticationInfo, its expiry is a number, and its
    /// endpoint and port are separate strings.
    /// </summary>
    public interface IJsonAuthenticationInfo
    {
        string AccessToken { get; }
        long Expiration { get; }
        string TokenType { get; }
        string RefreshToken { get; }
        string Scope { get; }
        string EndPoint { get; }
        string Port { get; }
    }
}
