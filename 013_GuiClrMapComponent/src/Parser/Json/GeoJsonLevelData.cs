/*
 * Holds a level's GeoJSON coordinates and bounds, bound to the "coordinates" and "properties"
 * keys. Both have defaults, so an instance that was never filled, as LevelJsonParser uses when the
 * level has no GeoJSON file, gives an empty coordinate list and all-zero bounds.
 * CreateMapBoundsInfo copies the two bounds corners into a MapBoundsInfo.
 */
namespace GuiClr.MapComponent.Parser.Json
{
  using System.Collections.Generic;
  using System.Linq;

  using Rpc.Maps;
  using App.Maps;
  using Interfaces.Json;
  using Newtonsoft.Json;

  public class GeoJsonLevelData : IGeoJsonLevelData
  {
    [JsonProperty("coordinates")]
    public IList<IList<double>> Coordinates { get; private set; } = new List<IList<double>>();

    [JsonProperty("properties")]
    public IGeoJsonLevelDataProperties Properties { get; private set; } = new GeoJsonLevelDataProperties();

    public GeoJsonLevelData()
    {
    }

    public bool IsGeoJsonRasterLevelValid()
    {
      // A null or empty coordinate list fails this check.
      return Coordinates != null && Coordinates.Any();
    }

    public IMapBoundsInfo CreateMapBoundsInfo()
    {
      // With the default bounds objects all four values come out as 0.
      return new MapBoundsInfo
        {
          NorthEastLat = Properties.Bounds.BoundsNorthEast.Lat,
          NorthEastLon = Properties.Bounds.BoundsNorthEast.Lon,
          SouthWestLat = Properties.Bounds.BoundsSouthWest.Lat,
          SouthWestLon = Properties.Bounds.BoundsSouthWest.Lon
        };
    }
  }
}
