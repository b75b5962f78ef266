using System.Linq;
using System.Security.Cryptography;
using EagleCs;

namespace CmnSys {
  /// <summary>
  /// The client as the login service sees it: its id, version and machine name.
  /// </summary>
  public class ClientInfo {
    public Uuid clientId;
    public Version clientVersion;
    public string clientMachineName;
  }

  /// <summary>
  /// One way the server offers to check a password, from Initiate. PasswordHash is the proof sent
  /// back by Authenticate: SHA1 of the nonce followed by the key that the scheme derives from the
  /// password; schemes that send no hash give null.
  /// </summary>
  public abstract class AuthInitParams {
    public virtual byte[] PasswordHash(string password) { return null; }

    internal static byte[] Proof_(byte[] nonce, byte[] key) {
      using (var sha1 = SHA1.Create())
        return sha1.ComputeHash((nonce ?? new byte[0]).Concat(key).ToArray());
    }
  }
}
