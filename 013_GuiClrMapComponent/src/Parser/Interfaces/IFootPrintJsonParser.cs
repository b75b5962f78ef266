/*
 * Declares one method that parses a JSON footprint as the default footprint.
 */
using GuiClr.MapComponent.Parser.Interfaces.Json;

namespace GuiClr.MapComponent.Parser.Interfaces
{
    public interface IFootPrintJsonParser
    {
        void ParseDefaultFootPrint(IJsonFootPrint jsonFootPrint);
    }
}
