namespace GuiClr.App.Enums
{
    /// <summary>
    /// Does not follow the C# enumeration literal convention
    /// so we can have a direct mapping to the XML tags used in the WorkArea.
    /// Client never uses this enumeration.
    /// </summary>
    public enum ExportFormats
    {
        /// <summary>
        /// Names are written as XML tags, so renaming a member changes the document produced.
        /// </summary>
        NATIVE,
        AVI,
        JPEG,
        PNG,
        TIFF,
        PDF,
        PRINT,
        WAV,
        PGM,
        AVILegacy,
        MP4,
        Mosaic,
        H264AnnexB,
        AnalyticsMetadata,
        FrameworkAVI
    }
}
