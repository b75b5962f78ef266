/*
 * JSON container whose "objects" array holds level-bound entities. The list is created empty and
 * has no setter.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using Interfaces.Json;
   using Newtonsoft.Json;
   using System.Collections.Generic;

   public class JsonLevelEntitiesWithProperties : IJsonLevelEntities
   {
      public JsonLevelEntitiesWithProperties()
      {
         Objects = new List<IJsonLevelEntity>();
      }

      [JsonProperty("objects")]
      public IList<IJsonLevelEntity> Objects
      {
         get;
      }
   }
}
