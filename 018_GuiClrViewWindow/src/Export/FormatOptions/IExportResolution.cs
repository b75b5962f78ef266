/*
 * Format option for output width and height, recorded size, sensor aspect ratio, and flags for
 * changeability and validity.
 */
using System.Windows;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    public interface IExportResolution : IFormatOptions
    {
        int Height { get; set; }
        int Width { get; set; }
        bool CanChangeResolution { get; set; }
        double SensorAspectRatio { get; }
        Size RecordedResolution { get; set; }
        bool HasValidResolution { get; }
    }
}
