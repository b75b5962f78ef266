/*
 * Creates an empty GeoJsonLevelData and fills it in place from a JSON string with Json.NET's
 * PopulateObject. Members absent from the JSON keep their defaults.
 */
using GuiClr.MapComponent.Parser.Interfaces.Json;
using GuiClr.MapComponent.Parser.Json;
using Newtonsoft.Json;

namespace GuiClr.MapComponent.Parser
{
    public class GeoJsonLevelDataFactory : IGeoJsonLevelDataFactory
    {
        public IGeoJsonLevelData CreateGeoJsonData(string geoJsonString)
        {
            var data = new GeoJsonLevelData();
            JsonConvert.PopulateObject(geoJsonString, data);
            return data;
        }
    }
}
