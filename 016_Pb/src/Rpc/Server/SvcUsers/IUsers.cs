/*
 * Declares one server users call, SyncParent, with server-side request and response types.
 */
namespace Pb.Rpc.Server.SvcUsers
{
    public interface IUsers
    {
        global::Pb.Rpc.Server.SvcUsers.SyncParentRsp SyncParent(global::Pb.Rpc.Server.SvcUsers.SyncParentReq request);
    }
	
}
