/*
 * Pairs an entity's Gid, written as text, with its event details for JSON. Both properties are
 * getter-only, so the parameterless constructor leaves them null.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using App;
   using Interfaces.Json;
   using Newtonsoft.Json;

   public class JsonEntityEvent : IJsonEntityEvent
   {
      public JsonEntityEvent() { }

      public JsonEntityEvent(Gid id, IJsonEntityEventDetails details)
      {
         Id = id.ToString();
         Details = details;
      }

      [JsonProperty("id")]
      public string Id
      {
         get;
      }

      [JsonProperty("details")]
      public IJsonEntityEventDetails Details
      {
         get;
      }
   }
}
