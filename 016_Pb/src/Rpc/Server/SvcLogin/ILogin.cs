/*
 * Declares two server login calls, LogoutSession and UpdateSessionLastActiveTime, each mapping its
 * own request to its own response.
 */
namespace Pb.Rpc.Server.SvcLogin
{
	public interface ILogin
    {
        global::Pb.Rpc.Server.SvcLogin.LogoutSessionRsp LogoutSession(global::Pb.Rpc.Server.SvcLogin.LogoutSessionReq request);
        global::Pb.Rpc.Server.SvcLogin.UpdateSessionLastActiveTimeRsp UpdateSessionLastActiveTime(global::Pb.Rpc.Server.SvcLogin.UpdateSessionLastActiveTimeReq request);
    }
	
}
