/*
 * Places map devices that have no location yet, cluster by cluster, and clears devices from the
 * map again. ScatterDevicesOnMap groups buildings by cluster and queues each cluster's unlocated
 * devices. A quarter of each queue goes on an outdoor grid around a fixed start point, and the
 * rest is split across the levels of that cluster's buildings in grids anchored at each outline's
 * first corner. Updates go through the map object controller, and the RPC queue is awaited after
 * each batch. RemoveAllDevicesFromMap gathers every level and outdoor device id and removes them
 * in batches of five.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using GeoJSON.Net.Geometry;
using GuiClr.App;
using GuiClr.MapComponent.Entities;
using GuiClr.MapComponent.Interfaces;
using GuiClr.MapComponent.Parser;
using GuiClr.MapComponent.Parser.Interfaces.Json;
using GuiClr.MapComponent.Parser.Json;
using Newtonsoft.Json;

namespace GuiClr.MapComponent
{
    [ExcludeFromCodeCoverage]
    public class MapAutoDevicePlacer : IMapAutoDevicePlacer
    {
        /// <summary>
        /// All three dependencies are required; a null argument throws ArgumentNullException.
        /// </summary>
        public MapAutoDevicePlacer(IMapObjectController mapObjectController, IOutdoorObjectDetector outdoorObjectDetector,
            IMapRpcQueue mapRpcQueue)
        {
            m_mapObjectController = mapObjectController ??
                                    throw new ArgumentNullException(nameof(mapObjectController));
            m_outdoorObjectDetector =
                outdoorObjectDetector ?? throw new ArgumentNullException(nameof(outdoorObjectDetector));
            m_mapRpcQueue = mapRpcQueue ?? throw new ArgumentNullException(nameof(mapRpcQueue));
        }

        public async Task ScatterDevicesOnMap()
        {
            // Buildings keyed by cluster gid; only clusters that own at least one building are
            // processed later.
            var buildingsMap = new Dictionary<ClusterGid, IList<IBuilding>>();
            var nonPlacedDevicesMap = new Dictionary<ClusterGid, Queue<IEntityInfo>>();
            var buildings = await m_mapObjectController.GetBuildingsAsync();
            foreach (var building in buildings)
            {
                if (!buildingsMap.ContainsKey(building.BuildingGid.ToClusterGid))
                {
                    buildingsMap[building.BuildingGid.ToClusterGid] = new List<IBuilding>();
                }

                buildingsMap[building.BuildingGid.ToClusterGid].Add(building);
            }

            m_outdoorObjectDetector.RetrieveOutdoorDevicesAsync();
            foreach (var key in buildingsMap.Keys)
            {
                nonPlacedDevicesMap[key] = new Queue<IEntityInfo>();
                // Only Device entities without LocationInfo are queued. Queue order decides which
                // devices go outdoors, since the outdoor loop dequeues first.
                ClusterOps.GetAllEntityInfosUnderCluster(key).Where(entity => entity.LocationInfo == null && entity.EntityType == EntityInfoType.Device).ToList()
                    .ForEach(entity => nonPlacedDevicesMap[key].Enqueue(entity));
            }

            foreach (var key in nonPlacedDevicesMap.Keys)
            {
                var baseLatitude = kStartingLatitude;
                var baseLongitude = kStartingLongitude;
                // A double, so the loop bound is fractional. For 10 queued devices, 2.5 gives
                // deviceCount 0, 1 and 2, placing three devices outdoors.
                var numberOfOutdoorDevices = nonPlacedDevicesMap[key].Count * kRatioOfDevicesOutdoors;
                // Grid width. Each position step runs after the entity is built, so it affects the
                // next device. With rowsCount 2 the first row holds three devices (steps at 0 and
                // 1, wrap at 2), then rows hold two.
                var rowsCount = (int) Math.Sqrt(numberOfOutdoorDevices);
                var currentRow = 1;
                for (var deviceCount = 0; deviceCount < numberOfOutdoorDevices; deviceCount++)
                {
                    var device = nonPlacedDevicesMap[key].Dequeue();
                    var geoLocatedEntity =
                        new GeoLocatedEntity(device.Id, device.Name, baseLongitude, baseLatitude, kDefaultIcon);
                    var coneDistance = 10;
                    var coneHeight = 1.6;
                    var coneRotation = 0;
                    var coneWeight = 10;
                    var jsonLevelEntityProperties = new JsonLevelEntityProperties();
                    
                    var cone = new JsonEntityCone(device.Id.ToString(),
                        FovType.rectangular,
                        new FovInfo
                        {
                            Distance = coneDistance,
                            Height = coneHeight,
                            Rotation = coneRotation,
                            Width = coneWeight
                        });
                   
                    var entity = new JsonLevelEntityWithProperties(geoLocatedEntity, jsonLevelEntityProperties);
                    // Positions are in degrees. Longitude steps east within a row, and the wrap
                    // resets longitude and moves latitude one spacing north.
                    if (deviceCount < rowsCount * currentRow)
                    {
                        baseLongitude = baseLongitude + kSpaceBetweenDevicesOutdoors;
                    }
                    else
                    {
                        currentRow++;
                        baseLongitude = kStartingLongitude;
                        baseLatitude = baseLatitude + kSpaceBetweenDevicesOutdoors;
                    }
                    
                    // Each outdoor device is sent on its own, without level properties, followed
                    // by its field-of-view cone.
                    await m_mapObjectController.UpdateDevicesWithoutLevel(new List<IJsonLevelEntity> { entity });
                    m_mapObjectController.UpdateEntitiesFovs(new List<IJsonEntityCone> { cone });
                }
                // Outdoor updates for this cluster are awaited before indoor placement reads the
                // remaining queue.
                await m_mapRpcQueue.AwaitAllTasks();
                var numberOfDevicesToPlace = nonPlacedDevicesMap[key].Count;
                var buildingLevelInfos = buildingsMap[key].SelectMany(building => building.LevelInfos).ToList();
                var numberOfLevels = buildingLevelInfos.Count;
                // Integer division; a cluster whose buildings have no levels at all gets no
                // indoor placement.
                if (numberOfLevels == 0)
                {
                    continue;
                }

                // Even split with remainder. For 7 devices on 3 levels, devicesPerLevel is 2 and
                // remainingDeviceCount is 1.
                var devicesPerLevel = numberOfDevicesToPlace / numberOfLevels;
                var remainingDeviceCount = numberOfDevicesToPlace - numberOfLevels * devicesPerLevel;
                foreach (var building in buildingsMap[key])
                {
                    var geometry = JsonConvert.DeserializeObject<Polygon>(building.Outline);
                    // Every building's grid starts at the latitude of the first position of its
                    // outline polygon's first ring.
                    var latitudeReference = geometry.Coordinates.First().Coordinates.First().Latitude;
                    foreach (var buildingLevelInfo in building.LevelInfos)
                    {
                        var entities = new List<IJsonLevelEntity>();
                        var levelEntityCones = new List<IJsonEntityCone>();
                        var longitudeReference = geometry.Coordinates.First().Coordinates.First().Longitude;
                        // When this level's share would leave no more than the remainder, the
                        // level takes everything left. With 7 devices and 3 levels: 7-2=5 and
                        // 5-2=3 keep 2 each, then 3-2=1≤1 gives the last level 3. devicesPerLevel
                        // stays changed for later levels, but the queue is empty by then, so they
                        // get 0.
                        if (nonPlacedDevicesMap[key].Count - devicesPerLevel <= remainingDeviceCount)
                        {
                            devicesPerLevel = nonPlacedDevicesMap[key].Count;
                        }

                        rowsCount = (int) Math.Sqrt(devicesPerLevel);
                        currentRow = 1;
                        for (var deviceCount = 0; deviceCount < devicesPerLevel; deviceCount++)
                        {
                            // When the queue runs out mid-level, the gathered devices are flushed
                            // and the whole method returns, not just this cluster's loop.
                            if (!nonPlacedDevicesMap[key].Any())
                            {
                                if (entities.Any())
                                {
                                    await m_mapObjectController.UpdateLevelDevices(entities);
                                    m_mapObjectController.UpdateEntitiesFovs(levelEntityCones);
                                }

                                await m_mapRpcQueue.AwaitAllTasks();
                                return;
                            }

                            var device = nonPlacedDevicesMap[key].Dequeue();
                            var geoLocatedEntity = new GeoLocatedEntity(device.Id, device.Name, longitudeReference,
                                latitudeReference, kDefaultIcon);
                            var coneDistance = 10;
                            var coneHeight = 1.6;
                            var coneRotation = 0;
                            var coneWeight = 10;
                            var cone = new JsonEntityCone(device.Id.ToString(),
                                FovType.rectangular,
                                new FovInfo
                                {
                                    Distance = coneDistance,
                                    Height = coneHeight,
                                    Rotation = coneRotation,
                                    Width = coneWeight
                                });
                            // Indoor properties tie the device to the building's and level's
                            // FmtId, which the outdoor entities leave at their defaults.
                            var jsonLevelEntityProperties =
                                new JsonLevelEntityProperties(device.Id, null, building.FmtId,
                                    buildingLevelInfo.Level.FmtId, kDefaultIcon, device.Name);
                            
                            var entity = new JsonLevelEntityWithProperties(geoLocatedEntity, jsonLevelEntityProperties);
                            entities.Add(entity);
                            levelEntityCones.Add(cone);
                            if (deviceCount < rowsCount * currentRow)
                            {
                                longitudeReference = longitudeReference + kSpaceBetweenDevicesIndoors;
                            }
                            else
                            {
                                currentRow++;
                                // A new row starts back at the outline's first longitude.
                                longitudeReference = geometry.Coordinates.First().Coordinates.First().Longitude;
                                latitudeReference = latitudeReference + kSpaceBetweenDevicesIndoors;
                            }
                        }

                        // An extra latitude step after each level keeps each level's grid north of
                        // the previous one within the same building.
                        latitudeReference = latitudeReference + kSpaceBetweenDevicesIndoors;
                        if (entities.Any())
                        {
                            // A level's devices and cones are sent as one batch, and empty levels
                            // send nothing.
                            await m_mapObjectController.UpdateLevelDevices(entities);
                            m_mapObjectController.UpdateEntitiesFovs(levelEntityCones);
                        }
                    }

                    // The queue is awaited once per building, after all its levels are sent.
                    await m_mapRpcQueue.AwaitAllTasks();
                }
            }
        }

        public async Task RemoveAllDevicesFromMap()
        {
            var entities = await m_mapObjectController.GetBuildingsAsync();
            // Gid strings of every entity on every level of every building, without filtering by
            // type.
            var devicesToRemove = entities.SelectMany(building => building.LevelInfos.SelectMany(levelInfo => levelInfo.Level.Entities.Select(entity => entity.Gid.ToString()))).ToList();
            var outdoorDevices = await m_outdoorObjectDetector.RetrieveOutdoorDevicesAsync();
            devicesToRemove.AddRange(outdoorDevices.Select(device => device.Gid.ToString()));
            if (devicesToRemove.Any())
            {
                // Removal in chunks of five. For 12 ids, i takes 0, 5 and 10, giving batches of 5,
                // 5 and 2.
                for (var i = 0; i < devicesToRemove.Count; i += 5)
                {
                    var devices = devicesToRemove.Skip(i).Take(5);
                    await m_mapObjectController.RemoveDevicesFromLevel(devices.ToList());
                }
                // Only awaited when something was removed; with no devices the method returns
                // without touching the queue.
                await m_mapRpcQueue.AwaitAllTasks();
            }
        }

        /// <summary>
        /// Share of each cluster's unlocated devices placed outdoors.
        /// </summary>
        private const double kRatioOfDevicesOutdoors = 0.25;
        /// <summary>
        /// Offsets in degrees added to latitude and longitude; the indoor spacing is a quarter of
        /// the outdoor one.
        /// </summary>
        private const double kSpaceBetweenDevicesOutdoors = 0.0002;
        private const double kSpaceBetweenDevicesIndoors = 0.00005;
        /// <summary>
        /// Outdoor grids of every cluster start from this same latitude and longitude pair.
        /// </summary>
        private const double kStartingLatitude = 49.28086396252014;
        private const double kStartingLongitude = -123.1185237968167;
        private const string kDefaultIcon = "ic_camera_bullet";
        private readonly IMapObjectController m_mapObjectController;
        private readonly IMapRpcQueue m_mapRpcQueue;
        private readonly IOutdoorObjectDetector m_outdoorObjectDetector;
    }
}
