/*
 * Carries a level's "bounds" object, defaulting to an empty JsonLevelBounds so that corner lookups
 * find objects.
 */
namespace GuiClr.MapComponent.Parser.Json
{
  using Interfaces.Json;
  using Newtonsoft.Json;

  public class GeoJsonLevelDataProperties : IGeoJsonLevelDataProperties
  {
    [JsonProperty("bounds")]
    public IGeoJsonLevelBounds Bounds { get; private set; } = new JsonLevelBounds();
  }
}
