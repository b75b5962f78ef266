/*
 * Contract for turning one JSON level into a level, using the file data, a factory and a GeoJSON
 * level-data factory. The outcome comes wrapped in a validation result.
 */
using GuiClr.App;
using GuiClr.App.ValidationResults;
using GuiClr.MapComponent.Parser.Interfaces.Json;
using GuiClr.MapComponent.Interfaces;

namespace GuiClr.MapComponent.Parser.Interfaces
{
    public interface ILevelJsonParser
    {
        ValidationResult<ILevel> Parse(IFmtFileData fileData, IFmtFactory fmtFactory, IJsonLevel jsonLevel,
                                       IGeoJsonLevelDataFactory geoJsonDataFactory);
    }
}
