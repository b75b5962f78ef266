/*
 * Format that exposes its ImageRegion option for reading only.
 */
using GuiClr.ViewWindow.Export.FormatOptions;

namespace GuiClr.ViewWindow.Export.Formats
{
    public interface IInputROIFormat
    {
        ImageRegion ImageRegion { get; }
    }
}
