/*
 * Keeps a per-device cache of map markers for geolocated cameras and keeps it in step with the
 * system catalog. Entities enter through GetGeoLocatedEntity or AddOrUpdateGeoLocatedEntity, which
 * subscribe to that device's EntityInfoChanged event. Later info changes rebuild the cached entry,
 * and catalog removals or Dispose drop it. A second map holds the subset flagged as outdoor
 * cameras and is queried per cluster. When a device's root holds several cameras, a multi-head
 * marker is built in place of a single one, unless the root's form factor is MultipleHeadNvr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.MapComponent.Entities;
using GuiClr.MapComponent.Parser.Interfaces.Json;
using GuiClr.MapComponent.Interfaces;
using EagleClr;
using IGeoLocatedMultiHead = GuiClr.App.IGeoLocatedMultiHead;

namespace GuiClr.MapComponent
{
    
    public class GeoLocatedEntityObjectController : IGeoLocatedEntityObjectController, IDisposable
    {
        private readonly IRalvibexLogger m_logger;
        /// <summary>
        /// Holds every cached entity by device id; an id is in this map exactly while
        /// OnEntityInfoChanged_ is subscribed for it.
        /// </summary>
        private readonly Dictionary<DeviceGid, IGeoLocatedEntity> m_deviceGeoLocatedEntityMap = new Dictionary<DeviceGid, IGeoLocatedEntity>();
        /// <summary>
        /// Subset of the main map for entries added with the outdoor flag; entries are replaced or
        /// removed alongside the main map.
        /// </summary>
        private readonly Dictionary<DeviceGid, IGeoLocatedEntity> m_outdoorDeviceMap = new Dictionary<DeviceGid, IGeoLocatedEntity>();

        public GeoLocatedEntityObjectController(IRalvibexLogger ralvibexLogger)
        {
            m_logger = ralvibexLogger ?? throw new ArgumentNullException(nameof(ralvibexLogger));
            // Paired with the unsubscription in Dispose; without Dispose the catalog keeps this
            // instance alive and keeps calling it.
            GuiManager.Instance.SystemCatalog.EntitiesChanged += EntitiesChanged_;
        }

        public Dictionary<DeviceGid, IGeoLocatedEntity> GeoLocatedEntities => m_deviceGeoLocatedEntityMap;

        public void Dispose()
        {
            GuiManager.Instance.SystemCatalog.EntitiesChanged -= EntitiesChanged_;
            // The keys are copied first because RemoveGeoLocatedEntity removes from the
            // dictionary, and removing while enumerating its live key collection would throw.
            m_deviceGeoLocatedEntityMap.Keys.ToList().ForEach(RemoveGeoLocatedEntity);
        }

        public void AddOrUpdateGeoLocatedEntity(IGeoLocatedEntity geoLocatedEntity, bool isOutdoorCamera)
        {
            if (geoLocatedEntity is null)
            {
                return;
            }

            if (!(geoLocatedEntity.Gid is DeviceGid deviceGid))
            {
                return;
            }

            // Subscribes only on first insertion, so re-adding the same gid does not attach the
            // handler twice; RemoveGeoLocatedEntity undoes this once when the removal succeeds.
            if (!m_deviceGeoLocatedEntityMap.ContainsKey(deviceGid))
            {
                //subscribe to live name, icon, etc... updates...
                GuiManager.Instance.SystemCatalog.EntityInfoChanged[deviceGid] += OnEntityInfoChanged_;
            }

            m_deviceGeoLocatedEntityMap[deviceGid] = geoLocatedEntity;

            // A false flag never removes an existing outdoor entry, so once outdoor, an entry
            // stays outdoor until removed.
            if (isOutdoorCamera)
            {
                m_outdoorDeviceMap[deviceGid] = geoLocatedEntity;
            }
        }

        /// <summary>
        /// The result is not stored in either map here. A cached id yields a new instance with the
        /// JSON coordinates and icon but the cached name. An uncached id yields a multi-head marker
        /// or a single marker named from the JSON properties.
        /// </summary>
        public IGeoLocatedEntity CreateOrGetGeoLocatedEntityFromJsonEntity(DeviceGid deviceGid, IJsonLevelEntity levelEntity)
        {
            if (deviceGid == null || deviceGid.IsRoot || levelEntity == null || levelEntity.Geometry == null || levelEntity.Properties == null)
            {
                throw new ArgumentNullException("Invalid arguments to create or update a GeolocatedEntity");
            }

            if (m_deviceGeoLocatedEntityMap.TryGetValue(deviceGid, out IGeoLocatedEntity entity))
            {
                return UpdateCachedGeoLocatedEntity_(deviceGid, entity, entity.Name, levelEntity.Geometry.Coordinates.Longitude, levelEntity.Geometry.Coordinates.Latitude, levelEntity.Properties.IconId);
            }

            IGeoLocatedEntity newEntity;
            if (TryCreateGeolocatedMultihead_(deviceGid, levelEntity.Geometry.Coordinates.Longitude,
                levelEntity.Geometry.Coordinates.Latitude, levelEntity.Properties.IconId, out IGeoLocatedMultiHead geoMultiHead))
            {
                newEntity = geoMultiHead;
            }
            else
            {
                newEntity = new GeoLocatedEntity(deviceGid, levelEntity.Properties.Name,
                    levelEntity.Geometry.Coordinates.Longitude, levelEntity.Geometry.Coordinates.Latitude, levelEntity.Properties.IconId);
            }
           
            return newEntity;
        }

        public IGeoLocatedEntity GetGeoLocatedEntity(IEntityInfo entityInfo, bool isOutdoorCamera)
        {
            if (entityInfo is null || entityInfo.LocationInfo is null)
            {
                m_logger.Error("Camera associated with a level has an invalid EntityInfo LocationInfo or deviceGid is a root");
                throw new ArgumentException("Invalid arguments to create a geolocated entity");
            }

            if (!(entityInfo is IEntityInfoCamera cameraToConvertToGlEntity))
            {
                m_logger.Error("Invalid entity given to factory. Cannot create object.");
                throw new ArgumentException("Invalid arguments to create a geolocated entity");
            }

            // A cached entry is returned as is, so isOutdoorCamera only takes effect when the
            // entity is first created here.
            if (TryGetGeoLocatedEntity(entityInfo?.Id, out IGeoLocatedEntity geoLocatedEntity))
            {
                return geoLocatedEntity;
            }

            DeviceGid deviceGid = cameraToConvertToGlEntity.Id;
            // The icon is resolved from the catalog, unlike the JSON path, which takes IconId from
            // the level data.
            string icon = DeviceOps.GetCameraIconName(deviceGid, GuiManager.Instance.SystemCatalog);

            IGeoLocatedEntity newGeoEntity;
            if (TryCreateGeolocatedMultihead_(deviceGid, cameraToConvertToGlEntity.LocationInfo.Longitude,
               cameraToConvertToGlEntity.LocationInfo.Latitude, icon, out IGeoLocatedMultiHead geoMultiHead))
            {
                newGeoEntity = geoMultiHead;
            }
            else
            {
                newGeoEntity = new GeoLocatedEntity(deviceGid, cameraToConvertToGlEntity.Name,
                   cameraToConvertToGlEntity.LocationInfo.Longitude, cameraToConvertToGlEntity.LocationInfo.Latitude, icon);
            }

            // Registers the new entity, which also subscribes it to live info updates.
            AddOrUpdateGeoLocatedEntity(newGeoEntity, isOutdoorCamera);
            return newGeoEntity;
        }

        public bool TryGetGeoLocatedEntity(DeviceGid deviceGid, out IGeoLocatedEntity geoLocatedEntity)
        {
            // Scans all cached values with DeviceOps.DoesDeviceGidMatchGeoLocatedEntity instead of
            // a key lookup, so cost grows with the cache and the first match in enumeration order
            // wins.
            geoLocatedEntity = m_deviceGeoLocatedEntityMap.Values.ToList().FirstOrDefault(entity => DeviceOps.DoesDeviceGidMatchGeoLocatedEntity(deviceGid, entity));
            return geoLocatedEntity != null;
        }

        public void RemoveGeoLocatedEntity(DeviceGid deviceGid)
        {
            if (m_deviceGeoLocatedEntityMap.Remove(deviceGid))
            {
                GuiManager.Instance.SystemCatalog.EntityInfoChanged[deviceGid] -= OnEntityInfoChanged_;
            }

            m_outdoorDeviceMap.Remove(deviceGid);
        }

        public IEnumerable<IGeoLocatedEntity> GetOutdoorGeoLocatedEntitiesForCluster(ClusterGid clusterGid)
        {
            // The query is deferred: it reads m_outdoorDeviceMap when the caller enumerates it,
            // not when this method returns.
            return from pair in m_outdoorDeviceMap
                where ((Gid)pair.Key).ToClusterGid == clusterGid
                select pair.Value;
        }

        private bool TryCreateGeolocatedMultihead_(DeviceGid deviceGid, double longitude, double latitude, string icon, out IGeoLocatedMultiHead geoLocatedMultiHead)
        {
            geoLocatedMultiHead = null;
            IEnumerable<IEntityInfoCamera> cameraChildren = GuiManager.Instance.SystemCatalog.GetEntities(deviceGid.ToRootDeviceGid).OfType<IEntityInfoCamera>();
            IRootInfo rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid.ToRootDeviceGid);

            // Example: the root has cameras A, B and C, and deviceGid is A; the marker gets child
            // ids B and C and the root's name. A root with one camera, or any MultipleHeadNvr
            // root, falls through to false.
            if (cameraChildren.Count() > 1 && rootInfo.FormFactor != FormFactor.MultipleHeadNvr)
            {
                geoLocatedMultiHead = new GeoLocatedMultiHead(
                    deviceGid,
                    cameraChildren.Select(entity => entity.Id).Where(entityId => entityId != deviceGid), rootInfo.Name, longitude, latitude, icon);
                return true;
            }

            return false;
        }

        private IGeoLocatedEntity UpdateCachedGeoLocatedEntity_(DeviceGid deviceGid, IGeoLocatedEntity geoLocatedEntityCached, string name, double longitude, double latitude, string iconId)
        {
            IGeoLocatedEntity updatedEntity;

            // A new instance is always built rather than mutating the cached one. A multi-head
            // marker keeps its Gid and ChildIds, and its name comes from the root, not the name
            // argument.
            if (geoLocatedEntityCached is IGeoLocatedMultiHead mh)
            {
                // Name needs to be updated if the entity cached is multihead.
                var rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid.ToRootDeviceGid);
                updatedEntity = new GeoLocatedMultiHead(mh.Gid, mh.ChildIds, rootInfo.Name, longitude, latitude, iconId);
            }
            else
            {
                updatedEntity = new GeoLocatedEntity(deviceGid, name, longitude, latitude, iconId);
            }

            return updatedEntity;
        }

        private void OnEntityInfoChanged_(IEntityInfo entityInfo)
        {
            if (entityInfo != null &&
                m_deviceGeoLocatedEntityMap.TryGetValue(entityInfo.Id, out IGeoLocatedEntity geoEntity))
            {
                // A device that loses its location leaves the map entirely and is also
                // unsubscribed.
                if (entityInfo.LocationInfo is null)
                {
                    RemoveGeoLocatedEntity(entityInfo.Id);
                    return;
                }

                // The cached icon reference is kept; only the name and coordinates come from the
                // changed info.
                IGeoLocatedEntity updatedEntity = UpdateCachedGeoLocatedEntity_(entityInfo.Id, geoEntity, entityInfo.Name,
                    entityInfo.LocationInfo.Longitude, entityInfo.LocationInfo.Latitude, geoEntity.IconReference);
                m_deviceGeoLocatedEntityMap[entityInfo.Id] = updatedEntity;

                // The outdoor map is refreshed only if the device is already in it, so outdoor
                // membership is unchanged by info updates.
                if (m_outdoorDeviceMap.ContainsKey(entityInfo.Id))
                {
                    m_outdoorDeviceMap[entityInfo.Id] = updatedEntity;
                }
            }
        }

        private void EntitiesChanged_(IEnumerable<IEntityInfo> pAddedEntities, IEnumerable<DeviceGid> pRemovedEntities)
        {
            // Added entities are not handled here; only removed ones are dropped from the cache.
            if (pRemovedEntities != null)
            {
                pRemovedEntities.ToList().ForEach(RemoveGeoLocatedEntity);
            }
        }
    }
}
