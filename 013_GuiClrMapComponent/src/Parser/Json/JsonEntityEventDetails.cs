/*
 * Reads an entity event's type from "eventType", written as the enum member name rather than a
 * number through StringEnumConverter.
 */
namespace GuiClr.MapComponent.Parser.Json
{
  using Interfaces.Json;

  using Newtonsoft.Json;
  public class JsonEntityEventDetails : IJsonEntityEventDetails
  {
    [JsonProperty("eventType"), JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public EntityEventType EventType { get; protected set; }
  }
}
