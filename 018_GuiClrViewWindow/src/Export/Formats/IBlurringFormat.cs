/*
 * Format that exposes its ExportBlurring option for reading only.
 */
using GuiClr.ViewWindow.Export.FormatOptions;

namespace GuiClr.ViewWindow.Export.Formats
{
    public interface IBlurringFormat
    {
        ExportBlurring ExportBlurring { get; }
    }
}
