/*
 * Entity properties extended with the ids of the building and level the entity belongs to. Both
 * constructors forward to the base, one with events and one without.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using App;
   using Interfaces.Json;
   using Newtonsoft.Json;
   using System.Collections.Generic;

   public class JsonLevelEntityProperties : JsonEntityProperties, IJsonLevelEntityProperties
   {

      public JsonLevelEntityProperties()
      {
      }

      /// <summary>
      /// The parameter order differs from the base (gid, icon, name, events, cones), so arguments
      /// are reordered in the base call; swapping buildingFmtId and levelFmtId at a call site would
      /// compile silently.
      /// </summary>
      public JsonLevelEntityProperties(Gid gid, IList<IJsonEntityEvent> entityEvents, IEnumerable<IJsonEntityCone> cones, string buildingFmtId, string levelFmtId, string iconId, string name)
         : base(gid, iconId, name, entityEvents, cones)
      {
         BuildingId = buildingFmtId;
         LevelId = levelFmtId;
      }

      /// <summary>
      /// Without events, the base leaves the events list empty.
      /// </summary>
      public JsonLevelEntityProperties(Gid gid, IEnumerable<IJsonEntityCone> cones, string buildingFmtId, string levelFmtId, string iconId, string name)
         : base(gid, iconId, name, cones)
      {
         BuildingId = buildingFmtId;
         LevelId = levelFmtId;
      }

      [JsonProperty("levelId")]
      public string LevelId
      {
         get;
         private set;
      }

      [JsonProperty("buildingId")]
      public string BuildingId
      {
         get;
         private set;
      }
   }
}
