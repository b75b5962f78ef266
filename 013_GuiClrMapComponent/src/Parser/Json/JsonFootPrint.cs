/*
 * Footprint feature that holds a facility's buildings and levels. Both lists start empty, the
 * second constructor replaces them, and IsValid requires each to be non-null and non-empty.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using App;
   using Common;
   using Interfaces.Json;
   using Newtonsoft.Json;
   using System.Collections.Generic;
   using System.Linq;

   /// <summary>
   /// JSON or GeoJson representation of the floor plan data.
   /// </summary>
   public class JsonFootPrint : IJsonFootPrint
   {
      public JsonFootPrint()
      {}

      public JsonFootPrint(IEnumerable<IJsonBuilding> buildings, IEnumerable<IJsonLevel> levels)
      {
         Buildings = buildings;
         Levels = levels;
      }

      [JsonProperty("id")]
      public string Id
      {
         get
         {
            return "";
         }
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
            return "footprint";
         }
      }

      [JsonProperty("buildings")]
      public IEnumerable<IJsonBuilding> Buildings
      {
         get;
         // An empty list by default, so the parameterless form serializes [] instead of null.
         private set;
      } = new List<JsonBuilding>();

      [JsonProperty("levels")]
      public IEnumerable<IJsonLevel> Levels
      {
         get;
         private set;
      } = new List<JsonLevel>();

      public bool IsValid()
      {
         // Lists set to null by the constructor fail here before Any is called on them.
         if (Levels == null || Buildings == null)
         {
            return false;
         }
         // Both lists need at least one element: one level and zero buildings gives false. The
         // items' own IsValid methods are not called.
         return Levels.Any() && Buildings.Any();
      }
   }
}
