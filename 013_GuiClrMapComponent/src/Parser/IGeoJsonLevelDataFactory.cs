/*
 * Declares one factory method that turns a GeoJSON string into level data.
 */
using GuiClr.MapComponent.Parser.Interfaces.Json;

namespace GuiClr.MapComponent.Parser
{
    public interface IGeoJsonLevelDataFactory
    {
        IGeoJsonLevelData CreateGeoJsonData(string geoJsonString);
    }
}
