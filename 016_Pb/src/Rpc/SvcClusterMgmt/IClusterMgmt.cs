/*
 * Declares six cluster management calls, each from its own Pb.Rpc.SvcClusterMgmt request to its
 * response.
 */
namespace Pb.Rpc.SvcClusterMgmt
{
	public interface IClusterMgmt
    {
        /// <summary>
        /// GetJoinPrerequisites is a call separate from Join; the interface does not require it to
        /// run first, so any ordering rests with callers.
        /// </summary>
        global::Pb.Rpc.SvcClusterMgmt.GetJoinPrerequisitesRsp GetJoinPrerequisites(global::Pb.Rpc.SvcClusterMgmt.GetJoinPrerequisitesReq request);
        global::Pb.Rpc.SvcClusterMgmt.JoinRsp Join(global::Pb.Rpc.SvcClusterMgmt.JoinReq request);
        global::Pb.Rpc.SvcClusterMgmt.LeaveRsp Leave(global::Pb.Rpc.SvcClusterMgmt.LeaveReq request);
        global::Pb.Rpc.SvcClusterMgmt.RemoveRsp Remove(global::Pb.Rpc.SvcClusterMgmt.RemoveReq request);
        global::Pb.Rpc.SvcClusterMgmt.GetEndpointsRsp GetEndpoints(global::Pb.Rpc.SvcClusterMgmt.GetEndpointsReq request);
        global::Pb.Rpc.SvcClusterMgmt.ValidateDeviceCertificatesRsp ValidateDeviceCertificates(global::Pb.Rpc.SvcClusterMgmt.ValidateDeviceCertificatesReq request);
    }
}
