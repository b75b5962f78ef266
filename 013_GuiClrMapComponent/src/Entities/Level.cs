/*
 * Builds a map level through one of three public constructors, which differ in how the id and
 * coordinates arrive. The first takes an existing level id and coordinates that are already a JSON
 * string. The other two generate the id from a cluster id and the fmt id, and serialize a nested
 * coordinate list to JSON. Every constructor first runs a shared private constructor for the
 * common fields. Floorplan image and source data can be fetched lazily through the map HTTP
 * client, and a non-empty result is cached in its property so later calls return it without a
 * request.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GuiClr.App.Maps;
using System.Collections.Generic;
using System.Threading.Tasks;
using GuiClr.MapComponent.Interfaces;
using GuiClr.App;

namespace GuiClr.MapComponent.Entities
{
    /// <summary>
    /// Represents a Map level.
    /// </summary>
    public class Level : IMapLevel
    {
        #region C'tors
        /// <summary>
        /// Creates a new Level Entity when we already know the Level Gid. 
        /// Ex: Updating a specific level when a user has updated a floorplan from the Eagle arch.
        /// </summary>
        public Level(MapLevelGid levelGid, string fmtId, string floorplanData, string geoLabel, string name, string coordinates, IList<IGeoLocatedEntity> entities,
                                         string source, string sourceType, string profile, JObject settings, JObject imgTransform, IMapBoundsInfo bounds, bool useRaster) :
                                        this(fmtId, floorplanData, geoLabel, name, entities, source, sourceType, profile, settings, imgTransform, useRaster)
        {
            // Coordinates are stored exactly as passed, unlike in the other constructors, which
            // serialize a nested list here.
            Coordinates = coordinates;
            Bounds = bounds;
            LevelGid = levelGid;
        }

        /// <summary>
        /// Creates a new Level Entity when we know the ClusterGid part of the Level Gid but not the Level Gid itself.
        /// Ex: When updating a Level with floorplan received from Fmt File.
        /// </summary>
        public Level(ClusterGid originatingClusterGid, string fmtId, string floorplanData, string geoLabel, string name, IList<IList<double>> coordinates, IList<IGeoLocatedEntity> entities,
                     string source, string sourceType, string profile, JObject settings, JObject imgTransform, IMapBoundsInfo bounds, bool useRaster) :
                    this(fmtId, floorplanData, geoLabel, name, entities, source, sourceType, profile, settings, imgTransform, useRaster)
        {
            // A nested list is turned into a JSON string; for example [[1.5,2.0],[3.0,4.0]]
            // becomes "[[1.5,2.0],[3.0,4.0]]".
            Coordinates = JsonConvert.SerializeObject(coordinates);
            Bounds = bounds;
            // The level id isn't passed in: it is generated from the cluster id and the fmt id.
            LevelGid = MapLevelGid.GenerateWithFmtId(originatingClusterGid.ToClusterGid, fmtId);
        }

        /// <summary>
        /// Creates a new Level Entity when we know the ClusterGid part of the Level Gid but not the Level Gid itself.
        /// Ex: When updating a Level with floorplan received from unzipping a Fmt File.
        /// </summary>
        public Level(ClusterGid originatingClusterGid, string fmtId, string floorplanData, string floorplanSource, string geoLabel, string name, IList<IList<double>> coordinates, IList<IGeoLocatedEntity> entities,
                     string source, string sourceType, string profile, JObject settings, JObject imgTransform, IMapBoundsInfo bounds, bool useRaster) : 
                   this(fmtId, floorplanData, geoLabel, name, entities, source, sourceType, profile, settings, imgTransform, useRaster)
        {
            Coordinates = JsonConvert.SerializeObject(coordinates);
            LevelGid = MapLevelGid.GenerateWithFmtId(originatingClusterGid.ToClusterGid, fmtId);

            // Only this constructor sets FloorplanSource. Levels built by the other two start with
            // it null, so LoadFloorplanSourceData will request it from the HTTP client.
            FloorplanSource = floorplanSource;
            Bounds = bounds;
        }

        /// <summary>
        /// Sets the fields that all public constructors share. This body runs before the caller's
        /// body, which then sets LevelGid, Coordinates and Bounds.
        /// </summary>
        private Level(string fmtId, string floorplanData, string geoLabel, string name, IList<IGeoLocatedEntity> entities,
                      string source, string sourceType, string profile, JObject settings, JObject imgTransform, bool useRaster)
        {
            FloorplanData = floorplanData;
            FmtId = fmtId;
            GeoLabel = geoLabel;
            Entities = entities;
            Name = name;
            Source = source;
            SourceType = sourceType;
            Profile = profile;
            Settings = settings;
            ImgTransform = imgTransform;
            UseRaster = useRaster;
        }
        #endregion
        #region ILevel

        public MapLevelGid LevelGid { get; private set; }

        public string FmtId { get; private set; }

        public string FloorplanData { get; private set; }

        public string FloorplanSource { get; private set; }

        public string GeoLabel { get; private set; }

        public string Coordinates { get; private set; }

        public string Name { get; private set; }

        public IMapBoundsInfo Bounds { get; private set; }

        public IList<IGeoLocatedEntity> Entities { get; private set; }

        public string Source { get; private set; }

        public string SourceType { get; private set; }

        public string Profile { get; private set; }

        public JObject Settings { get; private set; }

        public JObject ImgTransform { get; private set; }

        public bool UseRaster { get; private set; }

        public async Task<string> LoadFloorplanData(IMapHttpClient mapHttpClient, ClusterInfo targetCluster)
        {
            // A non-empty value, either supplied by a constructor or cached by an earlier call, is
            // returned without any request.
            if (string.IsNullOrEmpty(FloorplanData) == false)
            {
                return FloorplanData;
            }

            // With no client or an invalid cluster, no request is made and an empty string is
            // returned. Nothing is cached, so a later call with valid arguments still fetches.
            if (mapHttpClient is null || ClusterOps.IsClusterInfoValid(targetCluster) == false)
            {
                return "";
            }

            // 5000 is passed as the client's retry sleep time in milliseconds.
            var floorplanData = await mapHttpClient.GetLevelFloorplanData(targetCluster, this, 5000);
            // Only non-empty responses are cached, so a null or empty response is still returned
            // to the caller and the next call asks again.
            if (!string.IsNullOrEmpty(floorplanData))
            {
                FloorplanData = floorplanData;
            }

            return floorplanData;
        }

        public async Task<string> LoadFloorplanSourceData(IMapHttpClient mapHttpClient, ClusterInfo targetCluster)
        {
            if (string.IsNullOrEmpty(FloorplanSource) == false)
            {
                return FloorplanSource;
            }

            if (mapHttpClient is null || ClusterOps.IsClusterInfoValid(targetCluster) == false)
            {
                return "";
            }

            // Mirrors LoadFloorplanData: the same short-circuit, the same empty-string fallback,
            // and caching only of non-empty results.
            var floorplanSource = await mapHttpClient.GetFloorplanSourceData(targetCluster, this, 5000);
            if (!string.IsNullOrEmpty(floorplanSource))
            {
                FloorplanSource = floorplanSource;
            }

            return floorplanSource;
        }
        #endregion
    }
}
