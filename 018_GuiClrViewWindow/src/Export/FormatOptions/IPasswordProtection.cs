/*
 * Format option for identity data and password protection flags, the export password, and a
 * read-only validity check.
 */
namespace GuiClr.ViewWindow.Export.FormatOptions
{
    public interface IPasswordProtection : IFormatOptions
    {
        bool IsIdentityDataChecked { get; set; }
        bool IsPasswordProtectionChecked { get; set; }
        bool IsPasswordValid { get; }
        string ExportPassword { get; set; }
    }
}
