/*
 * Builds queueable tasks whose results arrive through a TaskCompletionSource, with one overload
 * for each map RPC operation. The overloads differ only in their parameter types, so a MapLevelGid
 * versus a ClusterGid, and entity lists versus device id sequences, select the operation. The
 * outdoor-device task has its own name because its signature would otherwise clash with
 * Create(ClusterInfo).
 */
using System.Collections.Generic;
using EagleClr;
using GuiClr.App;

namespace GuiClr.MapComponent.Interfaces
{
    public interface IMapQueueTaskFactory
    {
        IMapCompletionSourceTask<IEnumerable<IGeoLocatedEntity>>
            Create(
                MapLevelGid levelGid, string levelName, string buildingName, List<IGeoLocatedEntity> geoLocatedEntities);

        /// <summary>
        /// This overload returns an EagleClr Error rather than data.
        /// </summary>
        IMapCompletionSourceTask<Error> Create(ClusterInfo clusterInfo, MapBuildingGid buildingGid, string buildingName);

        IMapCompletionSourceTask<IEnumerable<DeviceGid>>
            Create(ClusterGid clusterGid, List<IGeoLocatedEntity> geoLocatedEntities);

        IMapCompletionSourceTask<IEnumerable<DeviceGid>>
            Create(MapLevelGid levelGid, string levelName, string buildingName, IEnumerable<DeviceGid> deviceGids);

        IMapCompletionSourceTask<IEnumerable<DeviceGid>> Create(ClusterGid clusterGid, IEnumerable<DeviceGid> deviceGids);

        IMapCompletionSourceTask<bool> Create(ClusterGid clusterGid, IEnumerable<IEntityFov> entityFovs);

        IMapCompletionSourceTask<GetBuildingsResult> Create(ClusterInfo clusterInfo);

        IMapCompletionSourceTask<GetOutdoorDevicesResult> CreateOutdoorDeviceTask(ClusterInfo clusterInfo);
    }
}
