/*
 * JSON model of a map item being dragged. Its id, icon and name are copied from the draggable
 * item, the drop point becomes a screen point, and the status is online only for a connected
 * device.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using Common;
   using Interfaces.Json;
   using Newtonsoft.Json;
   using Newtonsoft.Json.Converters;
   using SystemTree.GeoReferencedTree;
   using System.Collections.Generic;
   using System.Windows;

   public class JsonDraggedEntity : IJsonDraggedEntity
   {
      public JsonDraggedEntity()
      {
      }

      public JsonDraggedEntity(IMapDraggableItem draggableItem, Point point, IEnumerable<IJsonEntityCone> cones)
      {
         Id = draggableItem.Id;
         // Any Gid that is not a DeviceGid, including null, gives offline; for a DeviceGid the
         // result depends on DeviceOps.IsConnected.
         Status = (draggableItem.GidForDragging is App.DeviceGid deviceGid && App.DeviceOps.IsConnected(deviceGid)) ?
            EntityStatusType.online : EntityStatusType.offline;
         IconId = draggableItem.IconReference;
         Name = draggableItem.EntityName;
         // Only X and Y are copied, so the screen point stays in the caller's coordinate space.
         ScreenPoint = new JsonScreenPoint(point.X, point.Y);
         Cones = cones;
      }

      [JsonProperty("id")]
      public string Id
      {
         get;
         private set;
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

      /// <summary>
      /// StringEnumConverter writes the member name, for example "online", instead of its number.
      /// </summary>
      [JsonProperty("status")]
      [JsonConverter(typeof(StringEnumConverter))]
      public EntityStatusType Status
      {
         get;
         private set;
      }

      [JsonProperty("screenPoint")]
      public JsonScreenPoint ScreenPoint
      {
         get;
         private set;
      }

      [JsonProperty("cones")]
      public IEnumerable<IJsonEntityCone> Cones
      {
         get;
         // This empty list is the default only for the parameterless constructor; the other
         // constructor replaces it with the passed cones, which may be null.
         private set;
      } = new List<JsonEntityCone>();
   }
}
