/*
 * Builds the map RPC tasks, with one concrete task type per Create overload. Each task is wired to
 * the same injected RPC client, dialog service and dispatcher service, and, for tasks that change
 * device locations or fields of view, to the geo-located entity controller. The caller picks a
 * task by the argument types it passes, and each task gets a fresh Logger named for its task type.
 * Tasks are only constructed here; running them and awaiting their completion is up to whoever
 * receives them.
 */
using System.Collections.Generic;
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.MapComponent.Interfaces;
using GuiClr.MapComponent.Tasks;

namespace GuiClr.MapComponent
{
    public class MapQueueTaskFactory : IMapQueueTaskFactory
    {
        private readonly IDialogService m_dialogService;

        private readonly IDispatcherService m_dispatcherService;

        private readonly IGeoLocatedEntityObjectController m_geoLocatedEntityObjectController;

        private readonly IMapsRpcClient m_rpcClient;

        /// <summary>
        /// All four services are required: each null argument throws ArgumentNullException with
        /// that parameter's name, so every task created later receives non-null services.
        /// </summary>
        public MapQueueTaskFactory(IMapsRpcClient mapsRpcClient, IGeoLocatedEntityObjectController geoLocatedEntityObjectController, IDialogService dialogService, IDispatcherService dispatcherService)
        {
            m_rpcClient = mapsRpcClient ?? throw new System.ArgumentNullException("mapsRpcClient");
            m_geoLocatedEntityObjectController = geoLocatedEntityObjectController ?? throw new System.ArgumentNullException("geoLocatedEntityObjectController");
            m_dialogService = dialogService ?? throw new System.ArgumentNullException("dialogService");
            m_dispatcherService = dispatcherService ?? throw new System.ArgumentNullException("dispatcherService");
        }

        public IMapCompletionSourceTask<Error> Create(ClusterInfo clusterInfo, MapBuildingGid buildingGid, string buildingName)
        {
            return new DeleteBuildingTask(m_rpcClient, new Logger("GuiClr.MapComponent.Tasks.DeleteBuildingTask"), m_dialogService, m_dispatcherService, clusterInfo, buildingGid, buildingName);
        }
        
        /// <summary>
        /// Differs from the device-reset overload only in its last argument: a List of
        /// IGeoLocatedEntity selects this camera-adding task, while an IEnumerable of DeviceGid
        /// selects ResetDeviceLocationsTask.
        /// </summary>
        public IMapCompletionSourceTask<IEnumerable<IGeoLocatedEntity>> Create(MapLevelGid levelGid, string levelName, string buildingName, List<IGeoLocatedEntity> geoLocatedEntities)
        {
            return new AddCamerasToLevelTask(m_rpcClient, m_geoLocatedEntityObjectController, new Logger("GuiClr.MapComponent.Tasks.AddCamerasToLevelTask"), m_dialogService, m_dispatcherService, levelGid, levelName, buildingName, geoLocatedEntities);
        }

        /// <summary>
        /// The ClusterGid overloads are likewise told apart by their second argument: a List of
        /// entities sets locations without a level, DeviceGids reset locations, and entity fields
        /// of view select SetEntityFovsTask.
        /// </summary>
        public IMapCompletionSourceTask<IEnumerable<DeviceGid>> Create(ClusterGid clusterGid, List<IGeoLocatedEntity> geoLocatedEntities)
        {
            return new SetCameraLocationsNoLevelTask(m_rpcClient, m_geoLocatedEntityObjectController, new Logger("GuiClr.MapComponent.Tasks.SetCameraLocationsNoLevelTask"), m_dialogService, m_dispatcherService, clusterGid, geoLocatedEntities);
        }

        public IMapCompletionSourceTask<IEnumerable<DeviceGid>> Create(MapLevelGid levelGid, string levelName, string buildingName, IEnumerable<DeviceGid> deviceGids)
        {
            return new ResetDeviceLocationsTask(m_rpcClient, m_geoLocatedEntityObjectController, new Logger("GuiClr.MapComponent.Tasks.ResetDeviceLocationsTask"), m_dialogService, m_dispatcherService, levelGid, levelName, buildingName, deviceGids);
        }

        public IMapCompletionSourceTask<IEnumerable<DeviceGid>> Create(ClusterGid clusterGid, IEnumerable<DeviceGid> deviceGids)
        {
            return new ResetDeviceLocationsNoLevelTask(m_rpcClient, m_geoLocatedEntityObjectController, new Logger("GuiClr.MapComponent.Tasks.ResetDeviceLocationsNoLevelTask"), m_dialogService, m_dispatcherService, clusterGid, deviceGids);
        }

        public IMapCompletionSourceTask<bool> Create(ClusterGid clusterGid, IEnumerable<IEntityFov> entityFovs)
        {
            // Unlike the other tasks, SetEntityFovsTask takes the logger before the entity
            // controller, so keep this argument order when editing.
            return new SetEntityFovsTask(m_rpcClient, new Logger("GuiClr.MapComponent.Tasks.SetEntityFovsTask"), m_geoLocatedEntityObjectController, m_dialogService, m_dispatcherService, clusterGid, entityFovs);
        }

        public IMapCompletionSourceTask<GetBuildingsResult> Create(ClusterInfo clusterInfo)
        {
            return new GetBuildingsTask(m_rpcClient, new Logger("GuiClr.MapComponent.Tasks.GetBuildingsTask"), m_dialogService, m_dispatcherService, clusterInfo);
        }

        /// <summary>
        /// Named apart from Create because Create(ClusterInfo) already exists with the same single
        /// parameter, which C# would not allow twice.
        /// </summary>
        public IMapCompletionSourceTask<GetOutdoorDevicesResult> CreateOutdoorDeviceTask(ClusterInfo clusterInfo)
        {
            return new GetOutdoorDevicesTask(m_rpcClient, new Logger("GuiClr.MapComponent.Tasks.GetOutdoorDevicesTask"), m_dialogService, m_dispatcherService, clusterInfo);
        }
    }
}
