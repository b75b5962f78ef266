/*
 * One latitude and longitude point, read from "lat" and from "lng", the key that maps to Lon. A
 * missing key leaves 0.
 */
namespace GuiClr.MapComponent.Parser.Json
{
  using Interfaces.Json;
  using Newtonsoft.Json;

  public class JsonLevelBoundsCoordinates : IJsonLevelBoundsCoordinates
  {
    public JsonLevelBoundsCoordinates()
    {
    }

    public JsonLevelBoundsCoordinates(double lat, double lon)
    {
      Lat = lat;
      Lon = lon;
    }

    [JsonProperty("lng")]
    public double Lon { get; private set; }

    [JsonProperty("lat")]
    public double Lat { get; private set; }
  }
}
