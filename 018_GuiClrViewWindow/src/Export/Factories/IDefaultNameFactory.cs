/*
 * Produces default names for an export entry point; Create includes a timestamp unless
 * hasTimeStamp is false.
 */
using GuiClr.App.Enums;

namespace GuiClr.ViewWindow.Export.Factories
{
    public interface IDefaultNameFactory
    {
        string Create(ExportEntryPoint entryPoint, bool hasTimeStamp = true);
        string CreateWithCount(ExportEntryPoint entryPoint, bool hasTimeStamp);
    }
}
