using GuiClr.App.Export.Formats;

namespace GuiClr.ViewWindow.Export.Formats
{
    /// <summary>
    /// Export as a document (a report page with the images and a note), printed or saved.
    /// </summary>
    public interface IDocumentFormat : IFormat
    {
    }
}
