using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Tranquility.Net
{
  /// <summary>
  /// Interface that defines an authenticator's behavior.
  /// </summary>
  public interface IAuthenticator
  {
    /// <summary>
    /// Authenticates with the identity server.
    /// </summary>
    /// <param name="httpClient">The HTTP client</param>
    /// <param name="discoveryDocumentEndpoint">The base server URL</param>
    /// <returns>An async task that returns an AuthResult when completed.</returns>
    Task<AuthResult> AuthenticateAsync(HttpClient httpClient, Uri discoveryDocumentEndpoint);

    /// <summary>
    /// Revokes a previously issued token.
    /// </summary>
    /// <param name="httpClient">The HTTP client</param>
    /// <param name="baseServerUri">The base server URL</param>
    /// <returns>An async task that returns a bool when completed. True for success, false for failure.</returns>
    Task<bool> RevokeTokenAsync(HttpClient httpClient, Uri baseServerUri);

    /// <summary>
    /// The result of the last successful authentication.
    /// </summary>
    AuthResult AuthResult { get; }
  }
}
