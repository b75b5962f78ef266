namespace Tranquility.Net
{
  /// <summary>
  /// Constants used through the Tranquility.Net package.
  /// </summary>
  public static class TqConstants
  {
    /// <summary>
    /// The lowest-supported version of the API number.
    /// </summary>
    public const int MIN_SUPPORTED_API_VERSION = 1;

    /// <summary>
    /// The highest-supported version of the API number.
    /// </summary>
    public const int MAX_SUPPORTED_API_VERSION = 1;

    /// <summary>
    /// The endpoint to use for the system resource. For example, to retrieve
    /// the User-Agent metadata, make a GET request to:
    ///
    /// /api/v1/system/this?fields=user_agent
    ///
    /// on the server. Here, the server's domain and the /api/v1 endpoint are discovered
    /// via the discovery document. All tranquility resource URLs are appended on
    /// top of those two.
    /// </summary>
    public const string SYSTEM_ENDPOINT = "/system";

    /// <summary>
    /// Access control system's session token.
    /// </summary>
    public const string RALVIBEX_SESSION_TOKEN_TYPE = "urn:ietf:params:oauth:token-type:ralvibex_session_token";
  }
}
