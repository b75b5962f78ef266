using GuiClr.App.Export.Formats;

namespace GuiClr.ViewWindow.Export.Formats
{
    /// <summary>
    /// Export that writes files to a folder on disk, as opposed to one that prints.
    /// </summary>
    public interface IExportSavedToDisk : IFormat
    {
    }
}
