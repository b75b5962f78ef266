/*
 * Level bounds as south-west and north-east corners, read from the keys "_sw" and "_ne". Both
 * corners default to zeroed coordinate objects, so bounds without them still produce values.
 */
namespace GuiClr.MapComponent.Parser.Json
{
  using Interfaces.Json;
  using Newtonsoft.Json;

  public class JsonLevelBounds : IGeoJsonLevelBounds
  {
    public JsonLevelBounds()
    {
    }

    public JsonLevelBounds(
      IJsonLevelBoundsCoordinates boundsSouthWest,
      IJsonLevelBoundsCoordinates boundsNorthEast)
    {
      BoundsSouthWest = boundsSouthWest;
      BoundsNorthEast = boundsNorthEast;
    }

    [JsonProperty("_sw")]
    public IJsonLevelBoundsCoordinates BoundsSouthWest { get; private set; } = new JsonLevelBoundsCoordinates();

    [JsonProperty("_ne")]
    public IJsonLevelBoundsCoordinates BoundsNorthEast { get; private set; } = new JsonLevelBoundsCoordinates();
  }
}
