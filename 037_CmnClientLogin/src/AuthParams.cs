using System.Security.Cryptography;
using System.Text;
using EagleCs;

namespace CmnClient.Login {
  // The result objects the proxy builds from the Login service's answers. They stand in this
  // namespace so that the proxy's names find them before the Pb.CmnSys.Login messages of the same
  // names.

  /// <summary>
  /// A login session on a cluster, from Finalize: the token later requests carry, and its id.
  /// </summary>
  public class Session {
    public byte[] sessionToken;
    public Uuid sessionId;
    public CmnSys.ClientInfo clientInfo;
    /// <summary>The signed-in user, as the server names it (empty when it names none).</summary>
    public Uuid userId;
  }

  /// <summary>The legacy scheme: the key is SHA1 of the password.</summary>
  public class AuthInitParamsSha1 : CmnSys.AuthInitParams {
    public AuthInitParamsSha1(byte[] nonce) { Nonce = nonce; }
    public byte[] Nonce { get; }

    public override byte[] PasswordHash(string password) {
      using (var sha1 = SHA1.Create())
        return CmnSys.AuthInitParams.Proof_(Nonce, sha1.ComputeHash(Encoding.UTF8.GetBytes(password ?? "")));
    }
  }

  /// <summary>The salted scheme: the key is PBKDF2-SHA1 of the password over the salt.</summary>
  public class AuthInitParamsSalted : CmnSys.AuthInitParams {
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
        return CmnSys.AuthInitParams.Proof_(Nonce, kdf.GetBytes(20));
    }
  }

  /// <summary>Windows sign-in; no password hash.</summary>
  public class AuthInitParamsSso : CmnSys.AuthInitParams { }

  /// <summary>A user name and password pair checked by a directory; sent as is, no hash.</summary>
  public class AuthInitParamsLdap : CmnSys.AuthInitParams { }

  /// <summary>The scheme the server accepted, from Authenticate.</summary>
  public abstract class AuthRspParams { }
  public class AuthRspParamsSha1 : AuthRspParams { }
  public class AuthRspParamsSalted : AuthRspParams { }
  public class AuthRspParamsSso : AuthRspParams { }
  public class AuthRspParamsLdap : AuthRspParams { }
}
