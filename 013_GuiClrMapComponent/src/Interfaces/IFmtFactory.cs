/*
 * Creates building, building-level and level entities from values read out of fmt data. No method
 * takes a cluster or an id, so assigning ids is left to the implementation. The two CreateLevel
 * overloads differ only by the extra floorplanSource argument.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using GuiClr.MapComponent.Entities;
using GuiClr.App;
using GuiClr.App.Maps;
using GeoJSON.Net.Geometry;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// To be used to create entities with fmt file data.
    /// </summary>
    public interface IFmtFactory
    {
        /// <summary>
        /// outlinePolygon is the building's outline, and levelInfos pairs each level with its
        /// ordinal.
        /// </summary>
        IBuilding CreateBuilding(string fmtId, string name, string address, Polygon outlinePolygon, IEnumerable<IBuildingLevelInfo> levelInfos);
        IBuildingLevelInfo CreateBuildingLevelInfo(int ordinal, ILevel level);
        ILevel CreateLevel(string fmtId, string floorplanData, string geoLabel, string name, IList<IList<double>> coordinates, IList<IGeoLocatedEntity> entities,
                           string source, string sourceType, string profile, JObject settings, JObject imgTransform, IMapBoundsInfo bounds, bool useRaster);
        /// <summary>
        /// Use this overload when the floorplan source is already in hand; the other leaves it
        /// unset.
        /// </summary>
        ILevel CreateLevel(string fmtId, string floorplanData, string floorplanSource,  string geoLabel, string name, IList<IList<double>> coordinates, IList<IGeoLocatedEntity> entities,
                           string source, string sourceType, string profile, JObject settings, JObject imgTransform, IMapBoundsInfo bounds, bool useRaster);
    }
}
