/*
 * Turns file data, with a factory's help, into map data wrapped in a validation result.
 */
using GuiClr.MapComponent.Interfaces;
using GuiClr.App.ValidationResults;

namespace GuiClr.MapComponent.Parser.Interfaces
{
    public interface IMapFmtParser
    {
        ValidationResult<IMapData> Parse(IFmtFileData fileData, IFmtFactory fmtFactory);
    }
}
