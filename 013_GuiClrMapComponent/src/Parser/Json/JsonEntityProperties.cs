/*
 * Display properties of an entity for JSON: icon, name, online or offline status, orientation,
 * events and camera cones. Both constructors derive the status the same way and set orientation to
 * 0; they differ only in whether events are supplied.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using App;
   using Interfaces.Json;
   using Newtonsoft.Json;
   using Newtonsoft.Json.Converters;
   using System.Collections.Generic;

   public class JsonEntityProperties : IJsonEntityProperties
   {
      public JsonEntityProperties() {}

      public JsonEntityProperties(Gid gid, string iconId, string name, IList<IJsonEntityEvent> entityEvents, IEnumerable<IJsonEntityCone> cones)
      {
         IconId = iconId;
         Name = name;
         // Only a DeviceGid that DeviceOps reports as connected gives online; every other Gid,
         // including null, gives offline.
         Status = (gid is DeviceGid deviceGid && DeviceOps.IsConnected(deviceGid)) ?
            EntityStatusType.online : EntityStatusType.offline;
         Orientation = 0;
         EntityEvents = entityEvents;
         Cones = cones;
      }

      /// <summary>
      /// Events are not set here, so they keep the initializer's empty list and serialize as []
      /// rather than null.
      /// </summary>
      public JsonEntityProperties(Gid gid, string iconId, string name, IEnumerable<IJsonEntityCone> cones)
      {
         IconId = iconId;
         Name = name;
         Status = (gid is DeviceGid deviceGid && DeviceOps.IsConnected(deviceGid)) ?
            EntityStatusType.online : EntityStatusType.offline;
         Orientation = 0;
         Cones = cones;
      }

      [JsonProperty("iconId")]
      public string IconId
      {
         get;
         private set;
      }

      [JsonProperty("name")]
      public string Name
      {
         get;
         private set;
      }

      [JsonProperty("status")]
      [JsonConverter(typeof(StringEnumConverter))]
      public EntityStatusType Status
      {
         // There is no setter, so the parameterless constructor leaves this at the enum's default
         // value.
         get;
      }

      [JsonProperty("orientation")]
      public double Orientation
      {
         get;
         private set;
      }

      [JsonProperty("events")]
      public IEnumerable<IJsonEntityEvent> EntityEvents
      {
         get;
         // This default holds only when a constructor doesn't assign events; the first constructor
         // overwrites it with its argument, which may be null.
         private set;
      } = new List<JsonEntityEvent>();

      [JsonProperty("cones")]
      public IEnumerable<IJsonEntityCone> Cones
      {
         get;
         private set;
      } = new List<JsonEntityCone>();
   }
}
