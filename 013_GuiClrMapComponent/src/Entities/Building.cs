using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using Newtonsoft.Json;
using GeoJSON.Net.Geometry;

namespace GuiClr.MapComponent.Entities
{
    #region Building class

    /// <summary>
    /// Represents a map building.
    /// </summary>
    public class Building : IBuilding
    {
        #region C'tors
        /// <summary>
        /// Creates a new Building Entity when the building Gid is already known.
        /// Ex: When loading a previously defined Building.
        /// </summary>
        public Building(MapBuildingGid buildingGid, string fmtId, string name, string address, Polygon outlinePolygon, IEnumerable<IBuildingLevelInfo> levelInfos) : this(fmtId,name, address, outlinePolygon, levelInfos)
        {
            // Runs after the private constructor has set the outline, so only the gid is added
            // here.
            BuildingGid = buildingGid;
        }

        /// <summary>
        /// Creates a new Building Entity when the ClusterGid (required for the Building Gid) is known but we don't have a Building Gid.
        /// Requires a fmtId to construct the BuildingGid.
        /// </summary>
        public Building(ClusterGid originatingClusterGid, string fmtId, string name, string address, Polygon outlinePolygon, IEnumerable<IBuildingLevelInfo> levelInfos) : this(fmtId,name, address, outlinePolygon, levelInfos)
        {
            // The gid is built from the cluster and the fmt id, so the same fmt id in the same
            // cluster yields the same building gid.
            BuildingGid = MapBuildingGid.GenerateWithFmtId(originatingClusterGid.ToClusterGid, fmtId);
        }

        /// <summary>
        /// Creates a new Building Entity when the ClusterGid (required for the Building Gid) is not known.
        /// Ex: When creating a Building from a download from OutdatedReset
        /// </summary>
        public Building(MapBuildingGid buildingGid, string fmtId, string name, string address, string outline, IEnumerable<IBuildingLevelInfo> levelInfos)
        {
            // This overload takes the outline as a JSON string and parses it into a polygon;
            // malformed JSON makes Json.NET throw here.
            BuildingGid = buildingGid;
            FmtId = fmtId;
            Name = name;
            Address = address;
            LevelInfos = levelInfos;

            OutlinePolygon = JsonConvert.DeserializeObject<Polygon>(outline);
            // Keeps the original string as given rather than re-serializing the parsed polygon.
            Outline = outline;
        }

        /// <summary>
        /// Shared setup for the polygon overloads; Outline is always the JSON serialization of the
        /// polygon passed, so the two stay consistent.
        /// </summary>
        private Building(string fmtId, string name, string address, Polygon outlinePolygon, IEnumerable<IBuildingLevelInfo> levelInfos)
        {
            FmtId = fmtId;
            Name = name;
            Address = address;

            Outline = JsonConvert.SerializeObject(outlinePolygon);
            OutlinePolygon = outlinePolygon;

            LevelInfos = levelInfos;
        }
        #endregion
        #region IBuilding

        public Polygon OutlinePolygon { get; private set; }

        public MapBuildingGid BuildingGid { get; private set; }

        public string FmtId { get; private set; }

        public string Name { get; private set; }

        public string Address { get; private set; }

        public string Outline { get; private set; }

        public IEnumerable<IBuildingLevelInfo> LevelInfos { get; private set; }

        #endregion
    }
    #endregion
}
