/*
 * Keeps a per-cluster cache of buildings fetched from the servers and applies map edits through
 * one queued RPC path: placing devices on a level or outdoors, removing devices, deleting
 * buildings and updating camera field-of-view cones. Each server operation builds a task with the
 * queue task factory, adds it to the RPC queue, then awaits that task's completion source, and
 * only after the result arrives updates the cache or notifies the tree mediator. The cache is
 * filled on first read, per cluster on demand, and from the catalog's authenticated-clusters
 * event, which drops removed clusters and starts loads for added ones. The mediator is optional
 * and attached after construction, and Dispose removes the event subscription taken in the
 * constructor.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.MapComponent.Interfaces;
using GuiClr.MapComponent.Parser.Interfaces.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GuiClr.MapComponent.Helpers;

namespace GuiClr.MapComponent
{
    public class MapObjectController : IMapObjectController, IDisposable
    {
        private readonly GuiManager m_guiManager;
        private readonly IMapEntityFactory m_mapEntityFactory;
        private readonly IMapQueueTaskFactory m_mapQueueTaskFactory;
        private readonly IMapRpcQueue m_mapRpcQueue;
        private readonly IGeoLocatedEntityObjectController m_geoLocatedEntityObjectController;
        private readonly IRalvibexLogger m_logger;
        /// <summary>
        /// Cache keyed by cluster; a missing key means the cluster was never loaded, its load timed
        /// out, or it was unauthenticated. The lists are the same instances callers get from
        /// GetBuildingsFromCluster, and RemoveBuilding shrinks them in place.
        /// </summary>
        private Dictionary<ClusterGid, List<IBuilding>> m_clusterBuildingsMap = new Dictionary<ClusterGid, List<IBuilding>>();
        /// <summary>
        /// Null until AttachMapTreeMediator is called; every notification goes through ?. so
        /// changes made before attaching notify nobody.
        /// </summary>
        private IMapTreeMediator m_mapTreeMediator;

        public MapObjectController(IMapEntityFactory mapEntityFactory,
                                IGeoLocatedEntityObjectController geoLocatedEntityObjectController,
                                IMapRpcQueue mapRpcQueue,
                                IMapQueueTaskFactory mapQueueTaskFactory,
                                IRalvibexLogger ralvibexLogger)
        {
            m_mapEntityFactory = mapEntityFactory;
            m_geoLocatedEntityObjectController = geoLocatedEntityObjectController;
            m_mapRpcQueue = mapRpcQueue;
            m_mapQueueTaskFactory = mapQueueTaskFactory;
            m_logger = ralvibexLogger;

            // The singleton is captured once here, and the event subscribed below stays active
            // until Dispose.
            m_guiManager = GuiManager.Instance;
            // Add to authenticated clusters changed to update/remove the cache
            // as authentication changes
            m_guiManager.SystemCatalog.AuthenticatedClustersChanged += AuthenticatedClustersChanged_;
        }

        /// <summary>
        /// Builds a new flattened list on every access and never triggers loading, so it is empty
        /// until some cluster has been cached.
        /// </summary>
        public List<IBuilding> Buildings => m_clusterBuildingsMap.Values.SelectMany(items => items).ToList();

        public async Task UpdateBuildingsCacheForCluster(ClusterGid clusterGid)
        {
            // Always refetches and overwrites this cluster's entry, unlike
            // GetBuildingsFromCluster, which fetches only when the key is missing; a timeout keeps
            // the old entry.
            var clusterInfo = GuiManager.Instance.SystemCatalog.GetCluster(clusterGid);
            await GetBuildingsForCluster_(clusterInfo);
        }

        /// <summary>
        /// Async Get Buildings. If the cache is empty we must prime the cache first
        /// </summary>
        /// <returns></returns>
        public async Task<List<IBuilding>> GetBuildingsAsync()
        {
            // Priming happens only when no cluster has an entry at all. If the event handler has
            // already cached cluster A while cluster B is authenticated but not loaded, this
            // returns A's buildings only. If every load times out, the map stays empty and the
            // next call tries again.
            if (!m_clusterBuildingsMap.Any())
            {
                await GetBuildingsForAllServers_();
            }
            return m_clusterBuildingsMap.Values.SelectMany(Buildings => Buildings).ToList();
        }

        /// <summary>
        /// Hands out the live dictionary, so changes made by callers change the cache itself.
        /// </summary>
        public Dictionary<ClusterGid, List<IBuilding>> GetClusterBuildingsMap => m_clusterBuildingsMap;

        public async Task<List<IBuilding>> GetBuildingsFromCluster(ClusterGid clusterGid)
        {
            // Fetches only when the key is missing; a timed-out fetch leaves it missing, so the
            // lookup below fails and null is returned, which callers must handle.
            if (!m_clusterBuildingsMap.ContainsKey(clusterGid))
            {
                var clusterInfo = GuiManager.Instance.SystemCatalog.GetCluster(clusterGid);
                await GetBuildingsForCluster_(clusterInfo);
            }

            if (!m_clusterBuildingsMap.TryGetValue(clusterGid, out List<IBuilding> buildings))
            {
                m_logger.Debug("There were no buildings found for cluster {0}", clusterGid.UuidString());
            }

            return buildings;
        }

        public List<ClusterInfo> GetClusterInfos()
        {
            return MapUtils.GetAuthenticatedGeoMapsViewableClusters().ToList();
        }

        public IBuilding GetBuildingFromFmtId(string fmtId)
        {
            // Does not prime the cache. A cluster cached with an empty list still counts as a
            // value here, and the search then simply finds nothing.
            if (!m_clusterBuildingsMap.Values.Any() || string.IsNullOrEmpty(fmtId))
            {
                return null;
            }

            return Buildings.FirstOrDefault(building => building.FmtId == fmtId);
        }

        public async Task<IBuilding> GetBuildingByBuildingIdString(string buildingId)
        {
            var allBuildings = await GetBuildingsAsync();
            // Primes the cache if needed; Single throws InvalidOperationException when no
            // building, or more than one, has this FmtId.
            return allBuildings.Single(building => building.FmtId == buildingId);
        }

        public async Task<Error> RemoveBuilding(IBuilding building)
        {
            // The target cluster is derived from the building's own gid, so the delete goes to the
            // server that owns the building.
            var targetClusterGid = (building.BuildingGid as Gid).ToClusterGid;
            var targetCluster = m_guiManager.SystemCatalog.GetCluster(targetClusterGid);
            var deleteBuildingTask = m_mapQueueTaskFactory.Create(targetCluster, building.BuildingGid, building.Name);
            // Stays as the result when the request times out, since the catch below only logs.
            var buildingDeleteResult = Error.ErrorMapComponentBase;
            // Queued before awaiting; the completion source finishes only when the queue has run
            // the request.
            m_mapRpcQueue.AddRequestToQueue(deleteBuildingTask);
            try
            {
                buildingDeleteResult = await deleteBuildingTask.ExecuteTaskCompletionSource.Task;
                m_logger.Debug("Delete building request made to server with status: {0}", buildingDeleteResult.ToString());

                // There are two cases where the error is something the user can/should know about
                if (buildingDeleteResult == Error.ErrorMapComponentDeviceWithinBuilding)
                {
                    m_logger.Error("Request to delete building failed due to device in building.");
                    return buildingDeleteResult;
                }

                // The cache is changed only after the server reports success. If the cluster has
                // no cached entry, ErrorMapComponentItemNotFoundOnMap is returned even though the
                // server deleted the building.
                if (buildingDeleteResult == Error.Success)
                {
                    var didFind = m_clusterBuildingsMap.TryGetValue(targetClusterGid, out List<IBuilding> buildingsInCluster);
                    if (didFind)
                    {
                        // List.Remove matches by equality on the building object, so the instance
                        // passed in must be the one held in the cache.
                        buildingsInCluster.Remove(building);
                        return buildingDeleteResult;
                    }
                    else
                    {
                        return Error.ErrorMapComponentItemNotFoundOnMap;
                    }
                }
            }
            catch (TimeoutException)
            {
                m_logger.Error("Request to get buildings timed out.");
                // do nothing
            }
            // Any other server code is returned unchanged with the cache untouched.
            return buildingDeleteResult;
        }

        public async Task UpdateLevelDevices(IEnumerable<IJsonLevelEntity> jsonLevelEntities)
        {
            // The cache is primed so that building and level FmtIds in the JSON can be resolved;
            // an entry that cannot be resolved makes LoadEntitiesFromCluster_ throw
            // ArgumentException before any request is sent.
            var allBuildings = await GetBuildingsAsync();

            var savingGeolocatedEntities = LoadEntitiesFromCluster_(jsonLevelEntities, allBuildings, out MapLevelGid currentLevelGid);
            // Every loaded entity goes to the single level taken from the last JSON entry.
            await AddOrUpdateCamerasInLevel_(currentLevelGid, savingGeolocatedEntities.Values.ToList());

            // Keys are camera DeviceGids, and drag-complete is sent for every loaded entity
            // whatever the server returned for it.
            var savingDeviceGids = savingGeolocatedEntities.Keys.Select(gid => gid as DeviceGid);
            foreach (var deviceGid in savingDeviceGids)
            {
                m_mapTreeMediator?.NotifyOnDragCompleteForDevice(deviceGid.ToRootDeviceGid);
            }
        }

        public async Task UpdateDevicesWithoutLevel(IEnumerable<IJsonLevelEntity> jsonLevelEntities)
        {
            // Placement without a level: all entities go in one request to the cluster of the
            // first matched device.
            var savingGeolocatedEntities = LoadEntitiesFromClustersNoLevel_(jsonLevelEntities, out ClusterGid currentClusterGid);

            var addDevicesToMapTask = m_mapQueueTaskFactory.Create(currentClusterGid, savingGeolocatedEntities);
            m_mapRpcQueue.AddRequestToQueue(addDevicesToMapTask);

            // The awaited result lists the gids the server actually added; only those get
            // location-changed notifications, while drag-complete below covers every loaded
            // entity.
            var addedDeviceGids = await addDevicesToMapTask.ExecuteTaskCompletionSource.Task;
            foreach (var deviceGid in addedDeviceGids)
            {
                m_mapTreeMediator?.NotifyLocationChangedOnMapForDevice(deviceGid.ToRootDeviceGid);
            }

            var savingDeviceGids = savingGeolocatedEntities.Select(entity => entity.Gid as DeviceGid);
            foreach (var deviceGid in savingDeviceGids)
            {
                m_mapTreeMediator?.NotifyOnDragCompleteForDevice(deviceGid.ToRootDeviceGid);
            }
        }

        public async Task RemoveDevicesFromLevel(List<string> devices)
        {
            // An empty list sends no request.
            if (devices.Count == 0)
            {
                return;
            }

            // Finds which cached levels hold any of these ids; nothing is removed from the cache
            // at this step.
            var removedDevicesPerLevel = RemoveCamerasFromLevels_(devices);
            if (!removedDevicesPerLevel.Any())
            {
                // No id sits on a cached level, so all of them are treated as outdoor devices and
                // removed in one request to the cluster of the first parsed id.
                var removedDeviceGids = devices.GetDeviceIdsFromStrings();
                var removedClusterGid = removedDeviceGids.FirstOrDefault()?.ToClusterGid;
                var task = m_mapQueueTaskFactory.Create(removedClusterGid, removedDeviceGids);
                m_mapRpcQueue.AddRequestToQueue(task);

                var successfullyRemovedDeviceGids = await task.ExecuteTaskCompletionSource.Task;
                foreach (var deviceGid in successfullyRemovedDeviceGids)
                {
                    m_mapTreeMediator?.NotifyLocationChangedOnMapForDevice(deviceGid.ToRootDeviceGid);
                }
            }
            else
            {
                // One delete request per level. Ids not found on any level are left alone on this
                // path: for A on level L1 and outdoor device B, only A is removed.
                foreach (var updatedDevicesForLevel in removedDevicesPerLevel)
                {
                    // Building and level are looked up again by LevelGid only to supply the
                    // building name and geo label for the request; null is passed when either is
                    // not found.
                    var targetBuilding = Buildings.FirstOrDefault(
                        building => building.LevelInfos.Any(levelInfo => levelInfo.Level.LevelGid == updatedDevicesForLevel.Key.Level.LevelGid));
                    var currentLevel = targetBuilding?.LevelInfos?.FirstOrDefault(levelInfo => levelInfo.Level.LevelGid == updatedDevicesForLevel.Key.Level.LevelGid);

                    // clear cameras from level
                    var deleteDeviceTask = m_mapQueueTaskFactory.Create(updatedDevicesForLevel.Key.Level.LevelGid, currentLevel?.Level?.GeoLabel, targetBuilding?.Name, updatedDevicesForLevel.Value);
                    m_mapRpcQueue.AddRequestToQueue(deleteDeviceTask);

                    // Results are the gids the server removed; only those are taken out of the
                    // cached level and reported to the mediator.
                    var results = await deleteDeviceTask.ExecuteTaskCompletionSource.Task;
                    foreach (var result in results)
                    {
                        var deviceEntity = updatedDevicesForLevel.Key.Level.Entities.FirstOrDefault(entity => entity.Gid == result);
                        updatedDevicesForLevel.Key.Level.Entities.Remove(deviceEntity);
                        m_mapTreeMediator?.NotifyLocationChangedOnMapForDevice((deviceEntity.Gid as DeviceGid).ToRootDeviceGid);
                    }
                }
            }
        }

        public async Task<bool> RemoveAllMapObjectsFromCluster(ClusterGid clusterGid)
        {
            // Remove from the outdoor items
            var outdoorDevices = m_geoLocatedEntityObjectController.GetOutdoorGeoLocatedEntitiesForCluster(clusterGid).Select(entity => entity.Gid.ToString()).ToList();
            // When none of these outdoor ids is on a cached level, this becomes one outdoor
            // removal request for the whole cluster.
            await RemoveDevicesFromLevel(outdoorDevices);

            // Remove all levels with devices
            var clusterBuildings = await GetBuildingsFromCluster(clusterGid);
            if (clusterBuildings == null)
            {
                return false;
            }
            // Levels are emptied before buildings are deleted, because RemoveBuilding returns
            // ErrorMapComponentDeviceWithinBuilding while a device is still inside. Each level
            // gets its own RemoveDevicesFromLevel call.
            var listOfBuildingLevels = clusterBuildings.SelectMany(building => building.LevelInfos.Where(levelInfo => levelInfo.Level.Entities.Any())).ToList();
            foreach (var buildingLevel in listOfBuildingLevels)
            {
                await RemoveDevicesFromLevel(buildingLevel.Level.Entities.Select(entity => entity.Gid.ToString()).ToList());
            }

            // Remove all Buildings
            foreach (var building in clusterBuildings.ToList())
            {
                // Individual results are ignored; success is judged afterwards by the outdoor
                // count and by this cached list, which shrinks only on successful deletes.
                await RemoveBuilding(building);
            }

            // Check that all Buildings and entity counts are empty
            return m_geoLocatedEntityObjectController.GetOutdoorGeoLocatedEntitiesForCluster(clusterGid).ToList().Count == 0 && clusterBuildings.Count == 0;
        }

        /// <summary>
        /// Cones are matched to cameras across all authenticated clusters and sent in one request
        /// to the first match's cluster; the result is awaited only for completion.
        /// </summary>
        public async Task UpdateEntitiesFovs(IEnumerable<IJsonEntityCone> jsonEntityCones)
        {
            List<IEntityFov> savingFovs = LoadEntitiesForFovUpdate_(jsonEntityCones, out ClusterGid currentClusterGid);
            var updateFovsTask = m_mapQueueTaskFactory.Create(currentClusterGid, savingFovs);
            m_mapRpcQueue.AddRequestToQueue(updateFovsTask);
            await updateFovsTask.ExecuteTaskCompletionSource.Task;
        }

        public void AttachMapTreeMediator(IMapTreeMediator mapTreeActionsHandler)
        {
            // Replaces any earlier mediator; passing null stops notifications.
            m_mapTreeMediator = mapTreeActionsHandler;
        }

        public void Dispose()
        {
            // Without this, the catalog singleton keeps a reference to this controller and keeps
            // calling the handler.
            m_guiManager.SystemCatalog.AuthenticatedClustersChanged -= AuthenticatedClustersChanged_;
        }

        /// <summary>
        /// Runs on the catalog event. Removal is synchronous, while loading for added clusters is
        /// fire-and-forget on the event's context.
        /// </summary>
        private void AuthenticatedClustersChanged_(IEnumerable<ClusterInfo> addedClusters, IEnumerable<ClusterGid> removedClusters)
        {
            // The buildings are not automatically removed from the map as they must be deleted on the backend
            // Therefore, remove the buildings from cache as the cluster has been unauthenticated
            foreach (var removedClusterGid in removedClusters)
            {
                // Removing a cluster that was never cached does nothing.
                m_clusterBuildingsMap.Remove(removedClusterGid);
            }

            // Add clusters even if they may have geo viewable clusters. Errors can be reported on frontend when
            // attempting to add items
            foreach (var addedCluster in addedClusters)
            {
                // Don't await in this function since there will be a latency when requesting buildings
                // The continuation resumes on the caller's context, so the cache is written there
                _ = GetBuildingsForCluster_(addedCluster);
            }
        }

        private async Task GetBuildingsForAllServers_()
        {
            // Only geo-map-viewable authenticated clusters are loaded here, while the event
            // handler loads every added cluster.
            var authenticatedServers = MapUtils.GetAuthenticatedGeoMapsViewableClusters();
            var getBuildingTasks = new List<Task>();

            foreach (ClusterInfo cluster in authenticatedServers)
            {
                // All cluster loads are started before any is awaited, so their requests sit in
                // the queue together.
                getBuildingTasks.Add(GetBuildingsForCluster_(cluster));
            }

            // A timed-out cluster is caught inside GetBuildingsForCluster_ and just stays
            // uncached; any other exception comes out through WhenAll.
            await Task.WhenAll(getBuildingTasks);
        }

        private async Task GetBuildingsForCluster_(ClusterInfo clusterInfo)
        {
            var getBuildingsTask = m_mapQueueTaskFactory.Create(clusterInfo);
            m_mapRpcQueue.AddRequestToQueue(getBuildingsTask);
            try
            {
                var result = await getBuildingsTask.ExecuteTaskCompletionSource.Task;
                // Stores a copy of the returned buildings, replacing any earlier entry for the
                // cluster.
                m_clusterBuildingsMap[clusterInfo.Id] = result.Buildings.ToList();
            }
            catch (TimeoutException)
            {
                // The previous entry, if any, is kept, so readers see stale data rather than no
                // data.
                m_logger.Error("Request to get buildings timed out.");
                // do nothing
            }
        }

        private async Task AddOrUpdateCamerasInLevel_(MapLevelGid currentLevelGid, List<IGeoLocatedEntity> entities)
        {
            // Each of the three lookups below logs and returns without sending a request if it
            // fails.
            if (!m_clusterBuildingsMap.TryGetValue(currentLevelGid.ToClusterGid, out List<IBuilding> clusterBuildings))
            {
                m_logger.Error("No Building found for cluster '{0}' associated with specified level '{1}'",
                    currentLevelGid.ToClusterGid.UuidString(),
                    currentLevelGid.GidAsString);
                return;
            }
            var targetBuilding = clusterBuildings.FirstOrDefault(building =>
                building.LevelInfos?.FirstOrDefault(levelInfo => levelInfo.Level?.LevelGid == currentLevelGid) != null);

            if (targetBuilding == null)
            {
                m_logger.Error("No Building found which contains specified level", currentLevelGid.GidAsString);
                return;
            }

            var updatingLevel = targetBuilding.LevelInfos?.FirstOrDefault(levelInfo => levelInfo.Level?.LevelGid == currentLevelGid)?.Level;
            if (updatingLevel == null)
            {
                m_logger.Error("No valid level found for adding to buildings - target level {0}",
                    currentLevelGid.ToString());
                return;
            }
            // The request carries the level gid, its geo label, the building name and every entity
            // at once.
            var addCameraToLevelTask = m_mapQueueTaskFactory.Create(currentLevelGid, updatingLevel?.GeoLabel, targetBuilding?.Name, entities);
            m_mapRpcQueue.AddRequestToQueue(addCameraToLevelTask);

            // Returned entities replace cached ones with the same Gid (remove, then add), so the
            // level keeps one entry per gid.
            var updatedGeolocatedEntities = await addCameraToLevelTask.ExecuteTaskCompletionSource.Task;
            foreach (var geoLocatedEntity in updatedGeolocatedEntities)
            {
                var existingEntity = updatingLevel.Entities.FirstOrDefault(item => item.Gid == geoLocatedEntity.Gid);
                if (existingEntity != null)
                {
                    updatingLevel.Entities.Remove(existingEntity);
                }

                updatingLevel.Entities.Add(geoLocatedEntity);

                //This means the device originated from the tree server and is being added
                if (existingEntity == null)
                {
                    m_mapTreeMediator?.NotifyLocationChangedOnMapForDevice((geoLocatedEntity.Gid as DeviceGid).ToRootDeviceGid);
                }
            }
        }

        /// <summary>
        /// Builds a map from each cached level to the requested DeviceGids found on it, matching
        /// the input strings against Gid.ToString(). Levels with no match are left out, so an empty
        /// result means no requested device is on any cached level.
        /// </summary>
        private Dictionary<IBuildingLevelInfo, List<DeviceGid>> RemoveCamerasFromLevels_(List<string> removedDeviceGids)
        {
            var returnMapping = new Dictionary<IBuildingLevelInfo, List<DeviceGid>>();
            // Collect all the levelInfos from allBuildings
            var allLevelInfos = from building in Buildings
                                where building.LevelInfos != null
                                from levelInfo in building.LevelInfos
                                where levelInfo.Level?.Entities != null
                                where levelInfo.Level.Entities.Any()
                                select levelInfo;

            foreach (var levelInfo in allLevelInfos)
            {
                var removedDevices = new List<DeviceGid>();
                // The ToList snapshot of matches is taken before the loop; matched entities whose
                // Gid is not a DeviceGid are skipped.
                foreach (var existingEntity in levelInfo.Level.Entities.Where(entity => removedDeviceGids.Contains(entity.Gid.ToString())).ToList())
                {
                    if (existingEntity.Gid is DeviceGid deviceGid)
                    {
                        removedDevices.Add(deviceGid);
                    }
                }

                if (removedDevices.Any())
                {
                    returnMapping.Add(levelInfo, removedDevices);
                }
            }

            return returnMapping;
        }

        /// <summary>
        /// Matches JSON ids by string against cameras of all authenticated clusters;
        /// targetClusterId comes from the first match only and stays null if nothing matches.
        /// </summary>
        private List<IGeoLocatedEntity> LoadEntitiesFromClustersNoLevel_(IEnumerable<IJsonLevelEntity> jsonLevelObjects, out ClusterGid targetClusterId)
        {
            var savingGeolocatedEntities = new List<IGeoLocatedEntity>();
            var allDevices = ClusterOps.GetAllCamerasForAuthenticatedClusters();
            targetClusterId = null;

            foreach (var jsonLevelObject in jsonLevelObjects)
            {
                // An unmatched id is logged and left out, so the request may hold fewer entities
                // than the input.
                var deviceGid = allDevices.FirstOrDefault(item => item.ToString() == jsonLevelObject.Id);
                // If device id is found set save the target id
                if (deviceGid != null)
                {
                    targetClusterId = targetClusterId ?? deviceGid.ToClusterGid;

                    // Create/ Update device from json on the map
                    try
                    {
                        IGeoLocatedEntity savingEntity = m_geoLocatedEntityObjectController?.CreateOrGetGeoLocatedEntityFromJsonEntity(deviceGid, jsonLevelObject);
                        savingGeolocatedEntities.Add(savingEntity);
                    }
                    catch (ArgumentNullException argExc)
                    {
                        m_logger.Error(argExc.Message);
                        continue;
                    }
                }
                else
                {
                    m_logger.Error("Cannot match map device to an entity from server. {0}", jsonLevelObject.Id);
                }
            }
            return savingGeolocatedEntities;
        }

        /// <summary>
        /// Create geolocated entities from jsonLevelObject which can be saved to the level
        /// </summary>
        /// <param name="jsonLevelObjects"></param>
        /// <param name="buildings"></param>
        /// <param name="currentLevelGid"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException">No matching building or level found, or no cameras found for the cluster</exception>
        private Dictionary<Gid, IGeoLocatedEntity> LoadEntitiesFromCluster_(IEnumerable<IJsonLevelEntity> jsonLevelObjects, List<IBuilding> buildings, out MapLevelGid currentLevelGid)
        {
            // Keyed by camera gid, so a repeated id keeps the entity from its last entry.
            var savedGeoEntities = new Dictionary<Gid, IGeoLocatedEntity>();
            IEnumerable<DeviceGid> allCameras = null;
            currentLevelGid = null;

            foreach (var jsonLevelObject in jsonLevelObjects)
            {
                var parentBuilding = buildings.FirstOrDefault(item => item.FmtId == jsonLevelObject.Properties.BuildingId);
                // Building and level are resolved by FmtId from each entry's properties.
                var currentLevel = parentBuilding?.LevelInfos?.FirstOrDefault(item => item.Level?.FmtId == jsonLevelObject.Properties.LevelId)?.Level;
                // Overwritten on every entry: entries on L1 then L2 leave L2, and
                // UpdateLevelDevices sends both entities to L2.
                currentLevelGid = currentLevel?.LevelGid;
                // The camera list is fetched again for each entry, from the cluster of that
                // entry's building.
                allCameras = ClusterOps.GetAllCamerasUnderCluster(parentBuilding?.BuildingGid.ToClusterGid);
                if (parentBuilding == null || currentLevel == null || allCameras == null)
                {
                    // The first entry whose building, level or camera list cannot be resolved
                    // aborts the whole load, with no message attached.
                    throw new ArgumentException();
                }
                var matchedCameraGid = allCameras.FirstOrDefault(item => item.ToString() == jsonLevelObject.Id);

                if (matchedCameraGid != null)
                {
                    try
                    {
                        IGeoLocatedEntity savingEntity = m_geoLocatedEntityObjectController?.CreateOrGetGeoLocatedEntityFromJsonEntity(matchedCameraGid, jsonLevelObject);
                        savedGeoEntities[matchedCameraGid] = savingEntity;
                    }
                    catch (ArgumentNullException argExc)
                    {
                        m_logger.Error(argExc.Message);
                        continue;
                    }
                }
                else
                {
                    m_logger.Error("Cannot match map device to an entity from server. {0}", jsonLevelObject.Id);
                }
            }
            return savedGeoEntities;
        }

        /// <summary>
        /// Create FOVs from cameraCones which can be saved to the Server/level.
        /// </summary>
        /// <param name="jsonEntityCones"></param>
        /// <param name="targetClusterId"></param>
        /// <returns></returns>
        private List<IEntityFov> LoadEntitiesForFovUpdate_(IEnumerable<IJsonEntityCone> jsonEntityCones, out ClusterGid targetClusterId)
        {
            // Same matching as LoadEntitiesFromClustersNoLevel_, but the mapping factory builds a
            // field-of-view object from each cone.
            var savingFovs = new List<IEntityFov>();
            var allDevices = ClusterOps.GetAllCamerasForAuthenticatedClusters();
            targetClusterId = null;

            foreach (var jsonEntityCone in jsonEntityCones)
            {
                var matchedCameraGid = allDevices.FirstOrDefault(item => item.ToString() == jsonEntityCone.Id);
                if (matchedCameraGid != null)
                {
                    // Only the first matched camera sets the target cluster; cones for cameras on
                    // other clusters still go into that one request.
                    targetClusterId = targetClusterId ?? matchedCameraGid.ToClusterGid;
                    try
                    {
                        IEntityFov savingFov = m_mapEntityFactory?.CreateEntityFovFromJsonEntityCone(matchedCameraGid, jsonEntityCone);
                        savingFovs.Add(savingFov);
                    }
                    catch (ArgumentNullException argExc)
                    {
                        m_logger.Error(argExc.Message);
                        continue;
                    }
                }
                else
                {
                    m_logger.Error("Cannot match map device to an entity from server. {0}", jsonEntityCone.Id);
                }
            }
            return savingFovs;
        }
    }
}
