/*
 * Declares the Login RPC contract. Each method exchanges one request for one response, and the
 * interface itself enforces no order among the initiate, authenticate and finalize steps.
 */
using Pb.Rpc.SvcLogin;

namespace Pb.Rpc.SvcLogin
{
  /// <summary>
  /// RPC definition for the Login service
  /// </summary>
  public interface ILogin
  {
    InitiateRsp Initiate(InitiateReq request);
    AuthenticateRsp Authenticate(AuthenticateReq request);
    FinalizeRsp Finalize(FinalizeReq request);
    LogoutRsp Logout(LogoutReq request);
    ForceLogoutRsp ForceLogout(ForceLogoutReq request);
    ReauthRsp Reauth(ReauthReq request);
    CreateSessionFromSessionTokenRsp CreateSessionFromSessionToken(CreateSessionFromSessionTokenReq request);
  };
}
