/*
 * Format exposing a read-only IExportQuality compression option.
 */
using GuiClr.App.Export.Formats;
using GuiClr.ViewWindow.Export.FormatOptions;

namespace GuiClr.ViewWindow.Export.Formats
{
    public interface IQualityFormat : IFormat
    {
        IExportQuality Quality { get; }
    }
}
