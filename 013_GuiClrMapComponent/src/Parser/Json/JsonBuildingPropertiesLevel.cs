/*
 * A building's reference to a level: an id and a position read from the JSON key "order". It is
 * valid when the id is non-empty and the ordinal is zero or more. Because an int defaults to 0, an
 * entry without "order" passes.
 */
namespace GuiClr.MapComponent.Parser.Json
{
  using Interfaces.Json;

  using Newtonsoft.Json;

  public class JsonBuildingPropertiesLevel : IJsonBuildingPropertiesLevel
  {
    public JsonBuildingPropertiesLevel()
    {
    }

    public JsonBuildingPropertiesLevel(string id, int ordinal)
    {
      Id = id;
      Ordinal = ordinal;
    }

    [JsonProperty("id")]
    public string Id { get; private set; }

    [JsonProperty("order")]
    public int Ordinal { get; private set; }

    public bool IsValid()
    {
      return !string.IsNullOrEmpty(Id) && Ordinal >= 0;
    }
  }
}
