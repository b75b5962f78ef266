/*
 * Turns buildings, level entities, outdoor entities, dragged items and sites into JSON strings for
 * the map, and reads level entities and entity cones back from JSON. Building serialization
 * flattens every building's ordered levels into one shared level list, drops duplicate building or
 * level ids with an error log, and wraps the result in a footprint and facility object. Entity
 * serialization attaches to each device the cones of its cameras and the alarms that name it, both
 * read from the GuiManager singleton's system catalog. Output goes through the injected serializer
 * proxy, while the two readers use JsonConvert directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using EagleClr;
using GuiClr.App;
using GuiClr.MapComponent.Parser.Interfaces.Json;
using GuiClr.MapComponent.Interfaces;
using GuiClr.MapComponent.Parser.Interfaces;
using GuiClr.MapComponent.Parser.Json;
using GuiClr.SystemTree.GeoReferencedTree;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GuiClr.MapComponent
{
    public class MapSerializer : IMapSerializer
    {
        /// <summary>
        /// Static, so one logger is shared by every instance and used for duplicate-id and
        /// cone-construction errors.
        /// </summary>
        private static readonly Logger k_logger = new Logger("MapComponent.MapSerializer");

        private readonly IJsonSerializerProxy m_serializerProxy;

        public MapSerializer(IJsonSerializerProxy serializerProxy)
        {
            m_serializerProxy = serializerProxy ?? throw new ArgumentNullException("SerializerProxy not provided.");
        }

        public string SerializeBuildings(IEnumerable<IBuilding> buildings, bool isEditingMap)
        {
            var jsonBuildings = new List<JsonBuilding>();
            var jsonLevels = new List<JsonLevel>();

            var buildingIds = new List<string>();
            var levelIds = new List<string>();

            // Levels and buildings are deduplicated separately by Id, and the first one wins.
            // Example: building A with levels L1 and L2, then building B with L2 and L3, yields
            // levels L1, L2, L3 and logs one error for the second L2.
            foreach (var building in buildings)
            {
                List<JsonLevel> levels;
                JsonBuilding jsonBuilding = GenerateJsonBuilding_(building, out levels);

                // Levels are added before the building's own Id is checked, so a building dropped
                // as a duplicate still contributes any of its levels whose Ids are new.
                foreach (var level in levels)
                {
                    if (!levelIds.Contains(level.Id))
                    {
                        levelIds.Add(level.Id);
                        jsonLevels.Add(level);
                    }
                    else
                    {
                        k_logger.Error("Level with duplicated Id " + level.Id + " was not added.");
                    }
                }

                if (!buildingIds.Contains(jsonBuilding.Id))
                {
                    buildingIds.Add(jsonBuilding.Id);
                    jsonBuildings.Add(jsonBuilding);
                }
                else
                {
                    k_logger.Error("Building with duplicated Id " + jsonBuilding.Id + " was not added.");
                }
            }

            JsonFootPrint jsonFootPrint = GenerateJsonFootPrint_(jsonBuildings, jsonLevels);
            // isEditingMap is passed through unchanged into the facility object; this method does
            // not branch on it.
            var jsonFacility = GenerateJsonFacility_(jsonFootPrint, isEditingMap);

            String jsonText = m_serializerProxy.SerializeObject(jsonFacility);
            return jsonText;
        }

        public string SerializeLevelEntities(IBuilding building, ILevel level)
        {
            var json = new JsonLevelEntitiesWithProperties();
            // Each entity becomes one JSON object whose properties carry the building and level
            // FmtIds along with its cones and alarm events; non-device entities get an empty cone
            // list and no events.
            foreach (var entity in level.Entities)
            {
                Gid entityGid = entity.Gid;

                var jsonCone = GenerateJsonEntityCones_(entityGid as DeviceGid);
                List<IJsonEntityEvent> events = LoadEventDetailsForGid_(entityGid);

                // The event-carrying constructor is used only when at least one alarm names this
                // device; otherwise the constructor without events is chosen.
                JsonLevelEntityProperties jsonLevelEntityProperties = events.Any()
                    ? new JsonLevelEntityProperties(entityGid, events, jsonCone, building.FmtId, level.FmtId, entity.IconReference, entity.Name)
                    : new JsonLevelEntityProperties(entityGid, jsonCone, building.FmtId, level.FmtId, entity.IconReference, entity.Name);
                var jsonLevelEntityWithProperties = new JsonLevelEntityWithProperties(entity, jsonLevelEntityProperties);
                json.Objects.Add(jsonLevelEntityWithProperties);
            }

            String jsonText = m_serializerProxy.SerializeObject(json);
            return jsonText;
        }

        public string SerializeOutdoorEntities(IEnumerable<IGeoLocatedEntity> entities)
        {
            var json = new JsonEntitiesWithProperties();
            foreach (var entity in entities)
            {
                Gid entityGid = entity.Gid;

                var jsonCone = GenerateJsonEntityCones_(entityGid as DeviceGid);
                // Same steps as for level entities, but the properties carry no building or level
                // ids.
                List<IJsonEntityEvent> events = LoadEventDetailsForGid_(entity.Gid);

                JsonEntityProperties jsonEntityProperties = events.Any()
                    ? new JsonEntityProperties(entityGid, entity.IconReference, entity.Name, events, jsonCone)
                    : new JsonEntityProperties(entityGid, entity.IconReference, entity.Name, jsonCone);
                var jsonLevelEntityWithProperties = new JsonEntityWithProperties(entity, jsonEntityProperties);
                json.Objects.Add(jsonLevelEntityWithProperties);
            }

            String jsonText = m_serializerProxy.SerializeObject(json);
            return jsonText;
        }

        public string SerializeDraggedEntity(IMapDraggableItem draggedItem, Point positionRelativeToMap)
        {
            // A GidForDragging that is not a DeviceGid becomes null here, which yields an empty
            // cone list.
            var jsonCone = GenerateJsonEntityCones_(draggedItem.GidForDragging as DeviceGid);

            var jsonDraggedEntity = new JsonDraggedEntity(draggedItem, positionRelativeToMap, jsonCone);
            String jsonText = m_serializerProxy.SerializeObject(jsonDraggedEntity);
            return jsonText;
        }

        public string SerializeShowInMapEntity(string buildingId, string levelId, string deviceId)
        {
            // JsonShowInMap takes device, level, building, the reverse of this method's parameter
            // order.
            var jsonShowInMap = new JsonShowInMap(deviceId, levelId, buildingId);
            String jsonText = m_serializerProxy.SerializeObject(jsonShowInMap);
            return jsonText;
        }

        public string SerializeSites(IEnumerable<ClusterInfo> clusterInfos)
        {
            // One JsonSite per ClusterInfo, in enumeration order.
            var jsonSites = new JsonSites(clusterInfos.Select(info => new JsonSite(info)).ToList());
            String jsonText = m_serializerProxy.SerializeObject(jsonSites);
            return jsonText;
        }

        public IJsonLevelEntity DeserializeLevelEntity(string jsonLevel)
        {
            var obj = new JsonLevelEntityWithProperties();
            // PopulateObject fills a freshly constructed instance, so properties missing from the
            // JSON keep whatever the parameterless constructor set.
            JsonConvert.PopulateObject(jsonLevel, obj);
            return obj;
        }

        public IJsonEntityCone DeserializeEntityCone(string jsonEntityCone)
        {
            var obj = new JsonEntityCone();
            JsonConvert.PopulateObject(jsonEntityCone, obj);
            return obj;
        }

        private List<IJsonEntityEvent> LoadEventDetailsForGid_(Gid id)
        {
            var eventDetails = new List<IJsonEntityEvent>();

            // Each alarm becomes one event paired with the entity's Gid, keeping the priority
            // order set by the alarm lookup.
            IList<IAlarmInfo> alarms = TryLoadAlarmsAssociactedWithCamera_(id);
            if (alarms.Any())
            {
                foreach (var jsonAlarm in alarms.Select(alarmInfo => new JsonEntityAlarmDetails(alarmInfo)))
                {
                    var jsonEvent = new JsonEntityEvent(id, jsonAlarm);
                    eventDetails.Add(jsonEvent);
                }
            }
            return eventDetails;
        }

        private IList<IAlarmInfo> TryLoadAlarmsAssociactedWithCamera_(Gid entityGid)
        {
            var alarms = new List<IAlarmInfo>();
            // Only device Gids can have associated alarms; any other Gid returns the empty list.
            var deviceGid = entityGid as DeviceGid;
            if (deviceGid != null)
            {
                // Alarms are taken from the device's cluster, kept only if their AssociatedCameras
                // contains this device, and sorted by ascending Priority; OrderBy is stable, so
                // equal priorities keep catalog order.
                var alarmsAssociatedWithCamera = GuiManager.Instance.SystemCatalog.GetAlarms(deviceGid.ToClusterGid)
                    .Where(alarm => alarm.AssociatedCameras.Contains(deviceGid))
                    .OrderBy(alarm => alarm.Priority).ToList();

                if (alarmsAssociatedWithCamera.Count > 0)
                {
                    return alarmsAssociatedWithCamera;
                }
            }

            return alarms;
        }

        private JsonBuilding GenerateJsonBuilding_(IBuilding building, out List<JsonLevel> jsonLevels)
        {
            jsonLevels = new List<JsonLevel>();

            // LevelInfos may be null, which gives no levels; otherwise levels are listed by
            // ascending Ordinal, e.g. ordinals 2, 0, 1 become 0, 1, 2, and ties keep their source
            // order.
            var orderedBuildingLevelInfos = building.LevelInfos?.OrderBy(item => item.Ordinal);
            var buildingLevels = new List<IJsonBuildingPropertiesLevel>();

            if (orderedBuildingLevelInfos != null)
            {
                foreach (var levelInfo in orderedBuildingLevelInfos)
                {
                    // Level?.FmtId tolerates a null level here; a null level gets no JsonLevel.
                    var jsonBuildingLevels = new JsonBuildingPropertiesLevel(levelInfo.Level?.FmtId, levelInfo.Ordinal);
                    buildingLevels.Add(jsonBuildingLevels);

                    if (levelInfo.Level != null)
                    {
                        var jsonLevel = GenerateJsonLevel_(levelInfo.Level);
                        jsonLevels.Add(jsonLevel);
                    }
                }
            }

            // The stored outline string is parsed into a JObject, so the building carries a parsed
            // JSON object rather than a string.
            JObject outline = JsonConvert.DeserializeObject<JObject>(building.Outline);
            var jsonBuildingProperties = new JsonBuildingProperties(building.Address, buildingLevels);

            var jsonBuilding = new JsonBuilding(building.FmtId, building.Name, outline, jsonBuildingProperties);

            return jsonBuilding;
        }

        private JsonLevel GenerateJsonLevel_(ILevel level)
        {
            string outline = "";
            // Bounds become a south-west and a north-east corner, each a latitude/longitude pair
            // taken straight from the map bounds info.
            IGeoJsonLevelBounds jsonBounds = GenerateJsonBounds_(level.Bounds);
            var jsonLevelProperties = new JsonLevelProperties(outline, level.GeoLabel, level.Coordinates, level.Source, level.SourceType, level.Profile,
                level.Settings, level.ImgTransform, jsonBounds, level.UseRaster);
            var jsonLevel = new JsonLevel(level.FmtId, jsonLevelProperties, level.Name);
            return jsonLevel;
        }

        private IGeoJsonLevelBounds GenerateJsonBounds_(GuiClr.App.Maps.IMapBoundsInfo mapBoundsInfo)
        {
            var swCoordinates = GenerateJsonBoundsCoordinates_(mapBoundsInfo.SouthWestLat, mapBoundsInfo.SouthWestLon);
            var neCoordinates = GenerateJsonBoundsCoordinates_(mapBoundsInfo.NorthEastLat, mapBoundsInfo.NorthEastLon);
            return new JsonLevelBounds(swCoordinates, neCoordinates);
        }

        private IJsonLevelBoundsCoordinates GenerateJsonBoundsCoordinates_(double lat, double lon)
        {
            return new JsonLevelBoundsCoordinates(lat, lon);
        }

        private JsonFootPrint GenerateJsonFootPrint_(List<JsonBuilding> jsonBuildings, List<JsonLevel> jsonLevels)
        {
            return new JsonFootPrint(jsonBuildings, jsonLevels);
        }

        private JsonFacility GenerateJsonFacility_(JsonFootPrint jsonFootPrint, bool isEditingMap)
        {
            // The facility's DateTime is always default(DateTime); only the footprint and the
            // editing flag vary.
            return new JsonFacility(default(DateTime), jsonFootPrint, isEditingMap);
        }

        private IEnumerable<IJsonEntityCone> GenerateJsonEntityCones_(DeviceGid deviceGid)
        {
            ISystemCatalog sysCat = GuiManager.Instance.SystemCatalog;
            List<IJsonEntityCone> jsonCones = new List<IJsonEntityCone>();

            // A null gid covers both a missing device and any Gid that is not a DeviceGid, since
            // callers convert with as.
            if (deviceGid == null)
            {
                return jsonCones;
            }

            // If the device's root is itself a camera, only that one camera gets a cone; otherwise
            // every camera entity under the root device contributes one, e.g. a root with two
            // cameras yields two cones.
            if (sysCat.GetRoot(deviceGid).RootType == RootType.Camera)
            {
                var camera = sysCat.GetEntity(deviceGid) as IEntityInfoCamera;
                if (camera != null)
                {
                    var jsonCone = CreateConeForCamera_(camera);
                    jsonCones.Add(jsonCone);
                }

                return jsonCones;
            }

            var cameras = sysCat.GetEntities(deviceGid.ToRootDeviceGid).OfType<IEntityInfoCamera>().ToList();
            foreach (var camera in cameras)
            {
                var jsonCone = CreateConeForCamera_(camera);

                // A camera whose cone constructor threw ArgumentNullException is logged by
                // CreateConeForCamera_ and skipped here.
                if (jsonCone != null)
                {
                    jsonCones.Add(jsonCone);
                }
            }

            return jsonCones;
        }

        private JsonEntityCone CreateConeForCamera_(IEntityInfoCamera camera)
        {
            // Only ArgumentNullException from JsonEntityCone is caught and turned into a null
            // result; other exceptions reach the caller.
            try
            {
                return new JsonEntityCone(camera);
            }
            catch (ArgumentNullException e)
            {
                k_logger.Error(e.Message);
                return null;
            }
        }
    }
}
