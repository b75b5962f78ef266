/*
 * Format whose password protection option can be both read and replaced.
 */
using GuiClr.App.Export.Formats;
using GuiClr.ViewWindow.Export.FormatOptions;

namespace GuiClr.ViewWindow.Export.Formats
{
    public interface IPasswordProtectableFormat : IFormat
    {
        IPasswordProtection PasswordProtection { get; set; }
    }
}
