/*
 * Declares two map read calls, GetBuildings and GetOutdoorDevices, each returning its paired
 * response message.
 */
namespace Pb.Rpc.Svc.Client
{
	public interface IMapsRead
    {
        global::Pb.Rpc.Svc.Client.GetBuildingsRsp GetBuildings(global::Pb.Rpc.Svc.Client.GetBuildingsReq request);
        global::Pb.Rpc.Svc.Client.GetOutdoorDevicesRsp GetOutdoorDevices(global::Pb.Rpc.Svc.Client.GetOutdoorDevicesReq request);
    }
}
