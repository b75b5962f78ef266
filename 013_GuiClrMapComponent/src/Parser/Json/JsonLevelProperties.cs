/*
 * Source and display settings of one level for JSON: label, GeoJSON file name, coordinate pairs,
 * source data, profile, settings and image transform objects, bounds, and raster flags. The
 * constructor parses the coordinates from JSON text into nested lists, and IsValid checks the
 * fields required by the flags that are set.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using Interfaces.Json;
   using Newtonsoft.Json;
   using Newtonsoft.Json.Linq;
   using System.Collections.Generic;

   public class JsonLevelProperties : IJsonLevelProperties
   {
      public JsonLevelProperties() {}

      public JsonLevelProperties(string geoJsonFileName, string geoLabel, string coordinates, string source, string sourceType, string profile, 
                                 JObject settings, JObject imgTransform, IGeoJsonLevelBounds jsonLevelBounds, bool useRaster)
      {
         GeoJsonFileName = geoJsonFileName;
         GeoLabel = geoLabel;
         // A null string becomes "[]", which gives an empty list. For example, "[[1.5,2],[3,4]]"
         // gives two inner lists of two numbers each. Text that is not a JSON array of number
         // arrays makes DeserializeObject throw.
         Coordinates = JsonConvert.DeserializeObject<IList<IList<double>>>(coordinates ?? "[]");
         Source = source;
         SourceType = sourceType;
         Profile = profile;
         Settings = settings;
         ImgTransform = imgTransform;
         Bounds = jsonLevelBounds;
         UseRaster = useRaster;
         // UseSource always mirrors useRaster, so from this constructor the two flags are either
         // both true or both false.
         UseSource = useRaster;
      }

      [JsonProperty("source")]
      public string Source
      {
         get;
         private set;
      }

      [JsonProperty("sourceType")]
      public string SourceType
      {
         get;
         private set;
      }

      [JsonProperty("label")]
      public string GeoLabel
      {
         get;
         private set;
      }

      [JsonProperty("coordinates")]
      public IList<IList<double>> Coordinates
      {
         get;
         // The empty default applies only to the parameterless constructor.
         private set;
      } = new List<IList<double>>();

      [JsonProperty("geojson")]
      public string GeoJsonFileName
      {
         get;
         private set;
      }

      [JsonProperty("imgTransform")]
      public JObject ImgTransform
      {
         get;
         private set;
      }

      [JsonProperty("profile")]
      public string Profile
      {
         get;
         private set;
      }

      [JsonProperty("settings")]
      public JObject Settings
      {
         get;
         private set;
      }

      [JsonProperty("bounds")]
      public IGeoJsonLevelBounds Bounds
      {
         get;
         private set;
      }

      [JsonProperty("useRaster")]
      public bool UseRaster
      {
         get;
         private set;
      }

      [JsonProperty("useSource")]
      public bool UseSource
      {
         get;
         private set;
      }

      public bool IsValid()
      {
         // If either flag is set, a Source is required. For example, useRaster true with an empty
         // Source gives false, whatever the label.
         if (UseRaster || UseSource)
         {
            if (string.IsNullOrEmpty(Source))
            {
               return false;
            }
         }
         // With both flags false, a GeoJSON file name is required instead of a Source.
         if (!UseRaster && !UseSource && string.IsNullOrEmpty(GeoJsonFileName))
         {
            return false;
         }
         // Every mode also needs a label. For example, both flags false, GeoJsonFileName "a.json"
         // and an empty label give false.
         return !string.IsNullOrEmpty(GeoLabel);
      }
   }
}
