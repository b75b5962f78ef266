/*
 * Format option holding a read-write compression level as export quality.
 */
using GuiClr.ViewWindow.Export.Enums;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    public interface IExportQuality : IFormatOptions
    {
        Compression Quality { get; set; }
    }
}
