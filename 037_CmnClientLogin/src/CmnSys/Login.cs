using System.Linq;
using System.Security.Cryptography;
using System.Text;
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
  /// A login session on a cluster, from Finalize: the token later requests carry, and its id.
  /// </summary>
  public class Session {
    public byte[] sessionToken;
    public Uuid sessionId;
    public ClientInfo clientInfo;
  }

  /// <summary>
  /// One way the server offers to check a password, from Initiate. PasswordHash is the proof sent
  /// back by Authenticate: SHA1 of the nonce followed by the key that the scheme derives from the
  /// password; schemes that send no hash give null.
  /// </summary>
  public abstract class AuthInitParams {
    public virtual byte[] PasswordHash(string password) { return null; }

    protected static byte[] Proof_(byte[] nonce, byte[] key) {
      using (var sha1 = SHA1.Create())
        return sha1.ComputeHash((nonce ?? new byte[0]).Concat(key).ToArray());
    }
  }

  /// <summary>The legacy scheme: the key is SHA1 of the password.</summary>
  public class AuthInitParamsSha1 : AuthInitParams {
    public AuthInitParamsSha1(byte[] nonce) { Nonce = nonce; }
    public byte[] Nonce { get; }

    public override byte[] PasswordHash(string password) {
      using (var sha1 = SHA1.Create())
        return Proof_(Nonce, sha1.ComputeHash(Encoding.UTF8.GetBytes(password ?? "")));
    }
  }

  /// <summary>The salted scheme: the key is PBKDF2-SHA1 of the password over the salt.</summary>
  public class AuthInitParamsSalted : AuthInitParams {
    public AuthInitParamsSalted(byte[] nonce, byte[] salt, uint iterations) {
      Nonce = nonce;
      Salt = salt;
      Iterations = iterations;
    }
    public byte[] Nonce { get; }
    public byte[] Salt { get; }
    public uint Iterations { get; }

    public override byte[] PasswordHash(string password) {
      using (var kdf = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(password ?? ""), Salt, (int)Iterations))
        return Proof_(Nonce, kdf.GetBytes(20));
    }
  }

  /// <summary>Windows sign-in; no password hash.</summary>
  public class AuthInitParamsSso : AuthInitParams { }

  /// <summary>A user name and password pair checked by a directory; sent as is, no hash.</summary>
  public class AuthInitParamsLdap : AuthInitParams { }

  /// <summary>The scheme the server accepted, from Authenticate.</summary>
  public abstract class AuthRspParams { }
  public class AuthRspParamsSha1 : AuthRspParams { }
  public class AuthRspParamsSalted : AuthRspParams { }
  public class AuthRspParamsSso : AuthRspParams { }
  public class AuthRspParamsLdap : AuthRspParams { }
}
