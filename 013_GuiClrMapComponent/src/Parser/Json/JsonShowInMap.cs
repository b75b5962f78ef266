/*
 * A set of device, level and building ids serialized under "deviceId", "levelId" and "buildingId".
 * They are set only through the constructor, since the properties have no setters.
 */
namespace GuiClr.MapComponent.Parser.Json
{
  using Interfaces.Json;

  using Newtonsoft.Json;
  public class JsonShowInMap : IJsonShowInMap
  {
    public JsonShowInMap(string deviceId, string levelId, string buildingId)
    {
      DeviceId = deviceId;
      LevelId = levelId;
      BuildingId = buildingId;
    }

    [JsonProperty("deviceId")]
    public string DeviceId { get; }

    [JsonProperty("levelId")]
    public string LevelId { get; }

    [JsonProperty("buildingId")]
    public string BuildingId { get; }
  }
}
