/*
 * Declares seven map edit calls whose unqualified message types are looked up from
 * Pb.Rpc.Svc.Client outward. Method and type names do not always match, as with DeleteBuildings
 * taking DeleteBuildingReq and SetCameraLocationsNoMaps taking SetCameraLocationNonMapsReq.
 */
namespace Pb.Rpc.Svc.Client
{
	public interface IMapsModify
    {
        AddBuildingsRsp AddBuildings(AddBuildingsReq request);
        SetCameraLocationsRsp SetCameraLocations(SetCameraLocationsReq request);
        DeleteBuildingRsp DeleteBuildings(DeleteBuildingReq request);
        SetCameraLocationNonMapsRsp SetCameraLocationsNoMaps(SetCameraLocationNonMapsReq request);
        ResetCameraLocationsRsp ResetCameraLocations(ResetCameraLocationsReq request);
        ResetCameraLocationsNoLevelRsp ResetCameraLocationsNoLevel(ResetCameraLocationsNoLevelReq request);
        SetCamerasFovRsp SetCamerasFov(SetCamerasFovReq request);
    }
}
