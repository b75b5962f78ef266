using System;
using System.Linq;
using System.Collections.Generic;
using GuiClr.MapComponent.Entities;
using GuiClr.MapComponent.Events;
using GuiClr.MapComponent.Parser.Interfaces.Json;
using GuiClr.App;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Controller for the GeoLocatedEntities used in Fmt file uploading. Tracks the GeoLocatedEntities in map
    /// thus the Json data from the Fmt Files do not have any GPS info.
    /// </summary>
    public interface IGeoLocatedEntityObjectController : IDisposable
    {
        /// <summary>
        /// Add a GeoLocatedEntity to the internal map for access when multiple equal Devices are being tracked, differing only in specific values, as is the case with the GPS values.
        /// </summary>
        void AddOrUpdateGeoLocatedEntity(IGeoLocatedEntity geoLocatedEntity, bool isOutdoorCamera);

        /// <summary>
        /// Returns the tracked entity for the device, or creates one from the level JSON when none
        /// is tracked.
        /// </summary>
        IGeoLocatedEntity CreateOrGetGeoLocatedEntityFromJsonEntity(DeviceGid deviceGid, IJsonLevelEntity levelEntity);

        /// <summary>
        /// Looks up the entity for the given entity info; the outdoor flag decides which entity set
        /// is searched.
        /// </summary>
        IGeoLocatedEntity GetGeoLocatedEntity(IEntityInfo entityInfo, bool isOutdoorCamera);

        /// <summary>
        /// Returns false and sets the out value to null or default when the device is not tracked.
        /// </summary>
        bool TryGetGeoLocatedEntity(DeviceGid deviceGid, out IGeoLocatedEntity geoLocatedEntity);

        /// <summary>
        /// Remove a GeoLocatedEntity when it is not needed anymore.
        /// </summary>
        void RemoveGeoLocatedEntity(DeviceGid deviceGid);

        /// <summary>
        /// Returns only the outdoor entities that belong to the given cluster.
        /// </summary>
        IEnumerable<IGeoLocatedEntity> GetOutdoorGeoLocatedEntitiesForCluster(ClusterGid clusterGid);

        /// <summary>
        /// Exposes the live dictionary, so changes made through it affect what the controller
        /// tracks.
        /// </summary>
        Dictionary<DeviceGid, IGeoLocatedEntity> GeoLocatedEntities { get; }
    }
}
