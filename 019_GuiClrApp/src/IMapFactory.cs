using System.Collections.Generic;

using GuiClr.App.Maps;

namespace GuiClr.App
{
    /// <summary>
    /// Factory for the map model objects, so callers build buildings, levels and outdoor devices
    /// without depending on the concrete types.
    /// </summary>
    public interface IMapFactory
    {
        /// <summary>
        /// Create a <see cref="IBuilding"/> with the specified building gid,
        /// FMT id, name, address, and outline.
        /// </summary>
        /// <param name="buildingGid">The building gid.</param>
        /// <param name="fmtId">The id of the floorplan built with FMT.</param>
        /// <param name="name">The <see cref="IBuilding"/> name.</param>
        /// <param name="address">The <see cref="IBuilding"/> physical address.</param>
        /// <param name="outline">The building outline.</param>
        /// <param name="levelInfos">The levels where devices are installed.</param>
        /// <returns>Returns an <see cref="IBuilding"/> instance.</returns>
        IBuilding CreateBuilding(MapBuildingGid buildingGid, string fmtId, string name, string address, string outline, IEnumerable<IBuildingLevelInfo> levelInfos);

        /// <summary>
        /// Creates a <see cref="IBuildingLevelInfo"/> instance with the specified ordinal number and level.
        /// </summary>
        /// <param name="ordinal">The building level number.</param>
        /// <param name="level">The <see cref="ILevel"/> where the devices are installed.</param>
        /// <returns>Returns a <see cref="IBuildingLevelInfo"/> instance.</returns>
        IBuildingLevelInfo CreateBuildingLevelInfo(int ordinal, ILevel level);

        /// <summary>
        /// Creates a level from its gid, floorplan data and placed entities. The settings and
        /// imgTransform values are passed through as JSON objects, and useRaster selects raster
        /// rendering for the floorplan.
        /// </summary>
        ILevel CreateLevel(MapLevelGid levelGid, string fmtId, string floorplanData, string geoLabel, string name, string coordinates, IList<IGeoLocatedEntity> entities, string source, string sourceType, string profile, Newtonsoft.Json.Linq.JObject settings, Newtonsoft.Json.Linq.JObject imgTransform, IMapBoundsInfo bounds, bool useRaster);

        /// <summary>
        ///  Creates a instance of <see cref="IOutdoorDevice"/>
        /// </summary>
        /// <param name="devGid">The device Gid of the outdoor device.</param>
        /// <returns>Returns an instance of <see cref="IOutdoorDevice"/>.</returns>
        IOutdoorDevice CreateOutdoorDevice(DeviceGid devGid);
    }
}
