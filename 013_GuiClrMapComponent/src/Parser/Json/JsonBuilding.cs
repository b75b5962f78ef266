/*
 * A building entry with id, name, raw geometry JSON and properties. IsValid requires a non-empty
 * id and name and non-null geometry and properties, but it does not call Properties.IsValid.
 */
namespace GuiClr.MapComponent.Parser.Json
{
  using Interfaces.Json;

  using Newtonsoft.Json;
  using Newtonsoft.Json.Linq;

  public class JsonBuilding : IJsonBuilding
  {
    public JsonBuilding() { }

    public JsonBuilding(
      string id,
      string name,
      JObject geometry,
      IJsonBuildingProperties properties)
    {
      Id = id;
      Name = name;
      Geometry = geometry;
      Properties = properties;
    }

    [JsonProperty("id")]
    public string Id { get; private set; }

    [JsonProperty("name")]
    public string Name { get; private set; }

    /// <summary>
    /// Has no setter, so it always serializes as "building" and JSON input cannot change it.
    /// </summary>
    [JsonProperty("featureType")]
    public string FeatureType => "building";

    [JsonProperty("geometry")]
    public JObject Geometry { get; private set; }

    [JsonProperty("properties")]
    public IJsonBuildingProperties Properties { get; private set; } = new JsonBuildingProperties();

    public bool IsValid()
    {
      return !string.IsNullOrEmpty(Id)
        && !string.IsNullOrEmpty(Name)
        && Geometry != null
        && Properties != null;
    }
  }
}
