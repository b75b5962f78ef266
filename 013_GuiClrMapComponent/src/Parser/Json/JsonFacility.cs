/*
 * Top-level facility record for JSON: a fixed version "1-0-0", an empty id, a file date, a
 * footprint and an edit or monitor mode.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using Common;
   using Interfaces.Json;
   using Newtonsoft.Json;
   using Newtonsoft.Json.Converters;
   using System;

   public class JsonFacility : IJsonFacility
   {
      public JsonFacility()
      {

      }

      public JsonFacility(DateTime fileDate, IJsonFootPrint footPrint, bool isEditingMap)
      {
         FileDate = fileDate;
         FootPrint = footPrint;
         // Monitor is used whenever the map is not being edited.
         Mode = isEditingMap ? JsonFacilityMode.edit : JsonFacilityMode.monitor;
      }

      public enum JsonFacilityMode
      {
         edit,
         monitor
      }

      [JsonProperty("version")]
      public string Version
      {
         get
         {
            return "1-0-0";
         }
      }

      [JsonProperty("date")]
      public DateTime FileDate
      {
         get;
         private set;
      }

      [JsonProperty("id")]
      public string Id
      {
         get
         {
            return "";
         }
      }

      [JsonProperty("mode")]
      [JsonConverter(typeof(StringEnumConverter))]
      public JsonFacilityMode Mode
      {
         get;
         private set;
      } = JsonFacilityMode.monitor;

      [JsonProperty("footprint")]
      public IJsonFootPrint FootPrint
      {
         get;
         // This default applies only to the parameterless constructor; the other constructor can
         // replace it with null.
         private set;
      } = new JsonFootPrint();

      public bool IsValid()
      {
         // DateTime.MinValue is the unset default, so the record is valid only once a real date
         // and a non-null footprint are present. The footprint's own IsValid is not consulted.
         return FileDate != DateTime.MinValue && FootPrint != null;
      }
   }
}
