/*
 * Event details that carry an entity's online or offline status.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using Interfaces.Json;
   using Newtonsoft.Json;
   using Newtonsoft.Json.Converters;

   public class JsonEntityStatusDetails : JsonEntityEventDetails, IJsonEntityStatusDetails
   {
      public JsonEntityStatusDetails(EntityStatusType status)
      {
         EventType = EntityEventType.status;
         Status = status;
      }

      /// <summary>
      /// Unlike the other constructor, this one sets only Status, to online, and leaves EventType
      /// at the base class's default.
      /// </summary>
      public JsonEntityStatusDetails()
      {
         Status = EntityStatusType.online;
      }

      [JsonProperty("status")]
      [JsonConverter(typeof(StringEnumConverter))]
      public EntityStatusType Status { get; private set; }
   }
}
