/*
 * JSON container whose "objects" array holds entities with properties. The list is created empty
 * and has no setter, so only its contents change.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using Interfaces.Json;
   using Newtonsoft.Json;
   using System.Collections.Generic;

   public class JsonEntitiesWithProperties : IJsonEntitiesWithProperties
   {
      public JsonEntitiesWithProperties()
      {
         Objects = new List<IJsonEntityWithProperties>();
      }

      [JsonProperty("objects")]
      public IList<IJsonEntityWithProperties> Objects
      {
         get;
      }
   }
}
