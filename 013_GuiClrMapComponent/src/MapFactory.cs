using System;
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.App.Maps;
using GuiClr.MapComponent.Entities;
using GuiClr.MapComponent.Interfaces;
using GuiClr.MapComponent.Parser.Interfaces.Json;
using Newtonsoft.Json.Linq;

namespace GuiClr.MapComponent
{
    /// <summary>
    /// Basic MapFactory implementation. Creates entities for FMT parsing.
    /// </summary>
    public class MapFactory : IMapEntityFactory, IMapFactory
    {
        readonly EagleClr.Logger m_logger = new EagleClr.Logger("GuiClr.MapComponent.MapFactory");

        #region IMapFactory Implementation

        /// <summary>
        /// Creates building instances with the given GID for parsing.
        /// </summary>
        /// <param name="buildingGid">The GID of the buildig.</param>
        /// <param name="fmtId">The building ID given for FMT parsing.</param>
        /// <param name="name">The building's name.</param>
        /// <param name="address">The building's address.</param>
        /// <param name="outline">The building's outlined shape.</param>
        /// <param name="levelInfos">Collection of building levels that are in this building.</param>
        /// <returns>Created building entity instance.</returns>
        public IBuilding CreateBuilding(
            MapBuildingGid buildingGid,
            string fmtId,
            string name,
            string address,
            string outline,
            IEnumerable<IBuildingLevelInfo> levelInfos)
        {
            // Every building needs all its identifying text and at least one level, so any one
            // missing value rejects the whole building.
            if (buildingGid == null || string.IsNullOrEmpty(fmtId) || string.IsNullOrEmpty(name) || string.IsNullOrEmpty(address) || string.IsNullOrEmpty(outline) || levelInfos == null || !levelInfos.Any())
            {
                throw new ArgumentException("Invalid arguments provided for Building creation.");
            }
            return new Building(buildingGid, fmtId, name, address, outline, levelInfos);
        }

        /// <summary>
        /// Creates a building level info instance for the given level.
        /// </summary>
        /// <param name="ordinal">Level's ordinality inside the building's list of levels.</param>
        /// <param name="level">Instance of a level.</param>
        /// <returns>Building level info instances that contains ordinality of the level as well as the level (the ordinality is used for sorting).</returns>
        public IBuildingLevelInfo CreateBuildingLevelInfo(int ordinal, ILevel level)
        {
            // A negative ordinal is rejected because the ordinal is used to sort the building's
            // levels.
            if (ordinal < 0 || level == null)
            {
                throw new ArgumentException("Invalid arguments passed.");
            }
            return new BuildingLevelInfo(ordinal, level);
        }

        /// <summary>
        /// Creates level instance with the given GID for parsing.
        /// </summary>
        /// <param name="levelGid">The Gid of the level.</param>
        /// <param name="fmtId">The level ID given for FMT parsing.</param>
        /// <param name="floorplanData">The level's Floorplan Data used for inner mapping and visual content.</param>
        /// <param name="geoLabel">The level's geolocational label.</param>
        /// <param name="name">The level name.</param>
        /// <param name="coordinates">The level's coordinates.</param>
        /// <param name="entities">Entities that are inside this level.</param>
        /// <param name="source">Source for creating this level.</param>
        /// <param name="sourceType">What kind of source this level was created from (.JPEG, .PDF, PNG, etc.).</param>
        /// <param name="profile">Profile.</param>
        /// <param name="settings">The settings JSON object.</param>
        /// <param name="imgTransform">The image transform JSON object.</param>
        /// <param name="bounds">The level's map bounds.</param>
        /// <param name="useRaster">Whether the level uses raster rendering.</param>
        /// <returns>Created level entity instance.</returns>
        public ILevel CreateLevel(
            MapLevelGid levelGid,
            string fmtId,
            string floorplanData,
            string geoLabel,
            string name,
            string coordinates,
            IList<IGeoLocatedEntity> entities,
            string source,
            string sourceType,
            string profile,
            JObject settings,
            JObject imgTransform,
            IMapBoundsInfo bounds,
            bool useRaster)
        {
            // Unlike the other factory methods, this one checks none of its arguments and passes
            // them straight to Level.
            return new Level(levelGid, fmtId, floorplanData, geoLabel, name, coordinates, entities, source, sourceType, profile, settings, imgTransform, bounds, useRaster);
        }

        /// <summary>
        /// Creates outline cone entity instance from given GID and parsed JSON entity cone object.
        /// </summary>
        /// <param name="deviceGid">DeviceGid of the device.</param>
        /// <param name="jsonEntityCone">Class responsible for mapping fields related to a json Entity Cone.</param>
        /// <returns>Created Entity Fov instance.</returns>
        public IEntityFov CreateEntityFovFromJsonEntityCone(DeviceGid deviceGid, IJsonEntityCone jsonEntityCone)
        {
            // A null or root device id is rejected here, and so is a missing cone, all with
            // ArgumentNullException.
            if (deviceGid == null || deviceGid.IsRoot || jsonEntityCone == null)
            {
                throw new ArgumentNullException("Invalid arguments to create an EntityFov");
            }
            var fovInfo = new FovInfo
            {
                Distance = jsonEntityCone.Distance,
                Width = jsonEntityCone.Width,
                Height = jsonEntityCone.Height,
                Rotation = jsonEntityCone.Rotation
            };
            // The FOV type is passed on in its string form.
            return new EntityFov(deviceGid, jsonEntityCone.FovType.ToString(), fovInfo);
        }

        /// <summary>
        /// Creates the entity outdoor device instance from given DeviceGid.
        /// </summary>
        /// <param name="devGid">Device Gid.</param>
        /// <returns>Created IOutdoorDevice instance.</returns>
        public IOutdoorDevice CreateOutdoorDevice(DeviceGid devGid)
        {
            // No argument check happens here, so a null device id goes straight into the
            // OutdoorDevice constructor.
            return new OutdoorDevice(devGid);
        }
        #endregion
    }
}
