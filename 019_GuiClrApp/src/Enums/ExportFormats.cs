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
        // The export queue's default (018 ExportQueue): the AVI format, which alone takes blurring.
        FrameworkAVI = AVI,

        /// <summary>
        /// The names the export views, factories and formats (018) use. The native (database)
        /// export is the one that holds several clips; a clip made for export goes there.
        /// </summary>
        Ave = NATIVE,
        Database = NATIVE,
        Aggregate = NATIVE,
        SSE = NATIVE,
        Clip = NATIVE,
        Avi = AVI,
        Asf = AVI,
        ClearVideo = AVILegacy,
        Jpeg = JPEG,
        MultiJPEGFormat = JPEG,
        Png = PNG,
        Tiff = TIFF,
        Pdf = PDF,
        Print = PRINT,
        Wav = WAV,
        Pam = PGM,
        Mp4 = MP4,
        AnnexBMp4 = H264AnnexB,
        AnnexBRaw = Mosaic,
        AnalyticMetadata = AnalyticsMetadata,
        Csv = AnalyticsMetadata,
        // The names 034's alarm and bookmark exports use: evidence in the native (database) format,
        // a plain video in the export queue's default format.
        Evidentiary = NATIVE,
        Video = FrameworkAVI
    }
}
