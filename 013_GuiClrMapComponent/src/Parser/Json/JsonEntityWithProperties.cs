/*
 * Entity feature combining the base id and point geometry with a properties object.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using App;
   using Interfaces.Json;
   using Newtonsoft.Json;

   public class JsonEntityWithProperties : JsonEntity, IJsonEntityWithProperties
   {
      public JsonEntityWithProperties(IGeoLocatedEntity entity, IJsonEntityProperties properties)
         : base(entity)
      {
         Properties = properties;
      }

      /// <summary>
      /// The parameterless form has no id or geometry but gets empty properties, so Properties is
      /// not null there.
      /// </summary>
      public JsonEntityWithProperties()
      {
         Properties = new JsonEntityProperties();
      }

      [JsonProperty("properties")]
      public IJsonEntityProperties Properties
      {
         get;
         private set;
      }
   }
}
