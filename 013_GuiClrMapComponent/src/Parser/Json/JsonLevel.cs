/*
 * One footprint level as a Feature with an id, a name and level properties.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using Interfaces.Json;
   using Newtonsoft.Json;
   using System;
   using Common;

   public class JsonLevel : IJsonLevel
   {
      public JsonLevel()
      {
      }

      public JsonLevel(string id, IJsonLevelProperties properties, string name)
      {
         Id = id;
         Properties = properties;
         Name = name;
      }

      [JsonProperty("id")]
      public string Id
      {
         get;
         private set;
      }

      [JsonProperty("type")]
      public string Type
      {
         get
         {
            return "Feature";
         }
      }

      [JsonProperty("featureType")]
      public string FeatureType
      {
         get
         {
            return "level";
         }
      }

      [JsonProperty("name")]
      public string Name
      {
         get;
         private set;
      }

      [JsonProperty("properties")]
      public IJsonLevelProperties Properties
      {
         get;
         // Replaced by the constructor's argument, which may be null, so IsValid checks for it.
         private set;
      } = new JsonLevelProperties();

      public bool IsValid()
      {
         // Requires a non-empty Id and non-null properties. Name is not checked, and neither is
         // Properties.IsValid.
         return !String.IsNullOrEmpty(Id) && Properties != null;
      }
   }
}
