/*
 * Declares two server map calls, SetRemoteCameraLocation and SetRemoteCameraFov, each returning
 * its matching response message.
 */
namespace Pb.Rpc.Server.ServerSvcMaps
{
	public interface IServerMaps
    {
        Pb.Rpc.Server.ServerSvcMaps.SetRemoteCameraLocationRsp SetRemoteCameraLocation(global::Pb.Rpc.Server.ServerSvcMaps.SetRemoteCameraLocationReq request);
        Pb.Rpc.Server.ServerSvcMaps.SetRemoteCameraFovRsp SetRemoteCameraFov(global::Pb.Rpc.Server.ServerSvcMaps.SetRemoteCameraFovReq request);
    }
	
}
