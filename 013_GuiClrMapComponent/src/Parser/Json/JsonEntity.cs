/*
 * Base GeoJSON-style Feature for a geo-located entity. The entity's Gid text becomes the id and
 * its latitude and longitude become a Point; "type" and "featureType" are fixed strings.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using App;
   using Common;
   using GeoJSON.Net.Geometry;
   using Interfaces.Json;
   using Newtonsoft.Json;

   public abstract class JsonEntity : IJsonEntity
   {

      public JsonEntity() {}

      public JsonEntity(IGeoLocatedEntity entity)
      {
         Id = entity.Gid.ToString();
         // Position takes latitude first and then longitude, while GeoJSON.Net writes the
         // coordinates as [longitude, latitude].
         var position = new Position(entity.Latitude, entity.Longitude);
         Geometry = new Point(position);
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
            return "object";
         }
      }

      [JsonProperty("geometry")]
      public Point Geometry
      {
         get;
         private set;
      }
   }
}
