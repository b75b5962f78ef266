/*
 * Declares the asynchronous map operations on a cluster: adding, deleting and listing buildings,
 * and setting camera fields of view and locations, on a level or without one, or resetting them.
 * Each command completes with an Error, the query completes with the buildings, and
 * implementations are disposable.
 */
using CefSharp.Wpf;
using EagleClr;
using GuiClr.App;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GuiClr.MapComponent.Interfaces
{
    public interface IMapsRpcClientProxy : IDisposable
    {
        Task<Error> AddBuildingsCommand(ClusterInfo targetCluster, IEnumerable<IBuilding> buildings);

        Task<Error> DeleteBuildingCommand(ClusterInfo targetCluster, MapBuildingGid buildingGid);

        Task<Error> SetCameraFovCommand(ClusterGid targetClusterId, IEnumerable<IEntityFov> entityFovs);

        Task<Error> SetCameraLocationsCommand(MapLevelGid levelGid, IEnumerable<IGeoLocatedEntity> cameraLocations);

        Task<Error> SetCameraLocationsNoLevelCommand(ClusterGid targetClusterId, IEnumerable<IGeoLocatedEntity> cameralocations);

        Task<Error> ResetCameraLocationsCommand(ClusterGid targetClusterGid, IEnumerable<DeviceGid> resetDeviceIds);

        Task<IEnumerable<IBuilding>> GetBuildingsQuery(ClusterInfo targetCluster);
    }
}
