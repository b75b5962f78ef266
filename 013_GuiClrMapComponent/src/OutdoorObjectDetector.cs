/*
 * Finds a cluster's outdoor devices and returns them as geo-located entities. For one cluster, the
 * entities the controller already holds are returned directly. Only when there are none is an RPC
 * task queued on the map queue and awaited; each returned device is then looked up in the system
 * catalog and converted by the controller. The all-clusters method repeats this for every viewable
 * cluster.
 */
namespace GuiClr.MapComponent {
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using App;
using EagleClr;
using Interfaces;
using Helpers;
public class OutdoorObjectDetector : IOutdoorObjectDetector {
    private readonly GuiManager m_guiManager;
    private readonly IGeoLocatedEntityObjectController m_geoLocatedEntityObjectController;
    private readonly IMapQueueTaskFactory m_mapQueueTaskFactory;
    private readonly IMapRpcQueue m_mapRpcQueue;
    private readonly IRalvibexLogger m_logger;
    /// <summary>
    /// The GUI manager, the entity controller and the task factory must be non-null, or an
    /// ArgumentException is thrown; without a logger, one is created here.
    /// </summary>
    public OutdoorObjectDetector(GuiManager guiManager,
        IGeoLocatedEntityObjectController geoLocatedEntityObjectController,
        IMapQueueTaskFactory mapQueueTaskFactory,
        IMapRpcQueue mapRpcQueue,
        IRalvibexLogger logger = null) {
        m_guiManager = guiManager ?? throw new ArgumentException("GuiManager instance is not valid.");
        m_geoLocatedEntityObjectController = geoLocatedEntityObjectController ?? throw new ArgumentException(nameof(geoLocatedEntityObjectController));
        m_mapQueueTaskFactory = mapQueueTaskFactory ?? throw new ArgumentException(nameof(mapQueueTaskFactory));
        m_mapRpcQueue = mapRpcQueue;
        m_logger = logger ?? new Logger("GuiClr.MapComponent.OutdoorObjectDetector");
    }

        public async Task<IEnumerable<IGeoLocatedEntity>> RetrieveOutdoorDevicesAsync() {
            IEnumerable<ClusterInfo> clustersAuthorized = MapUtils.GetAuthenticatedGeoMapsViewableClusters();
            var geoLocatedEntities = new List<IGeoLocatedEntity>();
            // Clusters are awaited one after another, and their results are concatenated; a
            // cluster with no devices adds nothing.
            foreach(ClusterInfo clusterInfo in clustersAuthorized) {
                var entities = await RetrieveOutdoorDevicesForClusterAsync(clusterInfo);
                geoLocatedEntities.AddRange(entities);
            }
            return geoLocatedEntities;
        }

        public async Task<IEnumerable<IGeoLocatedEntity>> RetrieveOutdoorDevicesForClusterAsync(ClusterInfo clusterInfo) {
            IEnumerable<IGeoLocatedEntity> geoLocatedEntities =
                m_geoLocatedEntityObjectController.GetOutdoorGeoLocatedEntitiesForCluster(clusterInfo.Id);
            // Any held entity skips the server call; an empty result is treated the same as
            // nothing loaded, so it leads to a request.
            if(geoLocatedEntities.Any()) {
                return geoLocatedEntities;
            }

            var entityInfos = new List<IEntityInfo>();
            IMapCompletionSourceTask<GetOutdoorDevicesResult> getOutdoorDeviceTask = m_mapQueueTaskFactory.CreateOutdoorDeviceTask(clusterInfo);
            // The queue runs the task and completes its completion source, which is awaited next.
            m_mapRpcQueue.AddRequestToQueue(getOutdoorDeviceTask);
            try {
                GetOutdoorDevicesResult getOutdoorDevicesResult = await getOutdoorDeviceTask.ExecuteTaskCompletionSource.Task;
                foreach(IOutdoorDevice outdoorDevice in getOutdoorDevicesResult.OutdoorDevices) {
                    entityInfos.Add(m_guiManager.SystemCatalog.GetEntity(outdoorDevice.DeviceGid));
                }
            } catch(TimeoutException) {
                m_logger.Warning("Request to server for outdoor devices timed out");  
            }
            return CreateGeolocatedEntitiesFromDeviceGid_(entityInfos);
        }

        private IEnumerable<IGeoLocatedEntity> CreateGeolocatedEntitiesFromDeviceGid_(IEnumerable<IEntityInfo> entitiesWithLocation) {
            var geoLocatedEntities = new List<IGeoLocatedEntity>();
            foreach(IEntityInfo entity in entitiesWithLocation) {
                try {
                    IGeoLocatedEntity geoLocatedEntity = m_geoLocatedEntityObjectController.GetGeoLocatedEntity(entity, true);
                    geoLocatedEntities.Add(geoLocatedEntity);
                } catch(ArgumentException e) {
                    m_logger.Warning(e.Message);
                }
            }

            return geoLocatedEntities;
        }
}
}
