/*
 * Declares a building level with identifiers, name, floorplan data and source, coordinates,
 * bounds, the geo-located entities on it, and source, profile and raster settings. Settings and
 * ImgTransform are held as JSON objects.
 */
using GuiClr.App.Maps;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace GuiClr.App
{
    public interface ILevel
    {
        MapLevelGid LevelGid { get; }
        string FmtId { get; }
        string FloorplanData { get; }
        string FloorplanSource { get; }
        string GeoLabel { get; }
        string Name { get; }
        string Coordinates { get; }
        IMapBoundsInfo Bounds { get; }
        IList<IGeoLocatedEntity> Entities { get; }
        string Source { get; }
        string SourceType { get; }
        string Profile { get; }
        JObject Settings { get; }
        JObject ImgTransform { get; }
        bool UseRaster { get; }
    }
}
