/*
 * Declares one client users call, SyncParent, from SyncParentReq to SyncParentRsp.
 */
namespace Pb.Rpc.Client.SvcUsers
{
    public interface IUsers
    {
        global::Pb.Rpc.Client.SvcUsers.SyncParentRsp SyncParent(global::Pb.Rpc.Client.SvcUsers.SyncParentReq request);
    }
	
}
