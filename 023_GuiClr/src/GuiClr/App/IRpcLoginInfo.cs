namespace GuiClr.App
{
  /// <summary>
  /// Login informaton for RPC clients
  /// </summary>
  public interface IRpcLoginInfo
  {
    /// <summary>
    /// Holds credentials and session tokens, so keep values out of logs.
    /// </summary>
    string Username { get; }
    string Password { get; }
    string SessionToken { get; }
    /// <summary>
    /// The session token is offered as both a string and raw bytes.
    /// </summary>
    byte[] SessionTokenBytes { get; }
  }
}
