/*
 * Building properties: an address and the level references under "levels". IsValid requires a
 * non-empty address and at least one level reference, and every reference must pass its own
 * IsValid.
 */
namespace GuiClr.MapComponent.Parser.Json
{
  using System.Collections.Generic;
  using System.Linq;

  using Interfaces.Json;

  using Newtonsoft.Json;

  public class JsonBuildingProperties : IJsonBuildingProperties
  {
    public JsonBuildingProperties() { }

    public JsonBuildingProperties(
      string address,
      IEnumerable<IJsonBuildingPropertiesLevel> levelInfos)
    {
      Address = address;
      LevelInfos = levelInfos;
    }

    [JsonProperty("address")]
    public string Address { get; private set; }

    [JsonProperty("levels")]
    public IEnumerable<IJsonBuildingPropertiesLevel> LevelInfos { get; private set; } = new List<JsonBuildingPropertiesLevel>();

    public bool IsValid()
    {
      // The query is lazy and is null when LevelInfos is null. The && chain checks LevelInfos
      // first, so it is enumerated only when present. For example, levels with ids "a" (order 0)
      // and "" (order 1) make the result false.
      var invalidBuildingLevels = LevelInfos?.Select(item => item).Where(item => !item.IsValid());

      return !string.IsNullOrEmpty(Address)
        && LevelInfos != null
        && LevelInfos.Any()
        && !invalidBuildingLevels.Any();
    }
  }
}
