/*
 * Image export format that is saved to disk, carries a settable pixel sequence, and exposes its
 * resolution option.
 */
using GuiClr.App.Export.Formats;
using GuiClr.ViewWindow.Export.FormatOptions;
using System.Collections.Generic;

namespace GuiClr.ViewWindow.Export.Formats
{
    public interface IImageFormat : IExportSavedToDisk, IFormat
    {
        IEnumerable<uint> PixelArray { get; set; }
        IExportResolution Resolution { get; }
    }
}
