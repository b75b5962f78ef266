/*
 * Declares seven cluster calls, each from its own Pb.Rpc.SvcCluster request to its response.
 * SendJoinStatus is the one method named differently from its messages, taking JoinStatusReq. Join
 * and Leave share names with IClusterMgmt calls but use different message types.
 */
namespace Pb.Rpc.SvcCluster
{
	public interface ICluster
    {
        global::Pb.Rpc.SvcCluster.JoinRsp Join(global::Pb.Rpc.SvcCluster.JoinReq request);
        global::Pb.Rpc.SvcCluster.LeaveRsp Leave(global::Pb.Rpc.SvcCluster.LeaveReq request);
        global::Pb.Rpc.SvcCluster.JoinStatusRsp SendJoinStatus(global::Pb.Rpc.SvcCluster.JoinStatusReq request);
        global::Pb.Rpc.SvcCluster.GetSiteEndpointsRsp GetSiteEndpoints(global::Pb.Rpc.SvcCluster.GetSiteEndpointsReq request);
        global::Pb.Rpc.SvcCluster.UpdateSrpRsp UpdateSrp(global::Pb.Rpc.SvcCluster.UpdateSrpReq request);
        global::Pb.Rpc.SvcCluster.RemoteLoginPrepRsp RemoteLoginPrep(global::Pb.Rpc.SvcCluster.RemoteLoginPrepReq request);
        global::Pb.Rpc.SvcCluster.ListBadExtCertDevicesRsp ListBadExtCertDevices(global::Pb.Rpc.SvcCluster.ListBadExtCertDevicesReq request);   
    }	
}
