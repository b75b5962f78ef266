/*
 * Level-bound entity feature: the base id and point geometry plus level entity properties. The
 * parameterless constructor supplies empty properties, so Properties is not null there.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using App;
   using Interfaces.Json;
   using Newtonsoft.Json;

   public class JsonLevelEntityWithProperties : JsonEntity, IJsonLevelEntity
   {
      public JsonLevelEntityWithProperties(IGeoLocatedEntity entity, IJsonLevelEntityProperties properties)
         :base(entity)
      {
         Properties = properties;
      }

      public JsonLevelEntityWithProperties()
      {
         Properties = new JsonLevelEntityProperties();
      }

      [JsonProperty("properties")]
      public IJsonLevelEntityProperties Properties
      {
         get;
         private set;
      }
   }
}
