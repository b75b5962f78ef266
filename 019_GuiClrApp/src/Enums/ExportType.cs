namespace GuiClr.App.Enums
{
    /// <summary>
    /// Mirror of GuardianMaster::ExportType enumeration.
    /// </summary>
    public enum ExportType
    {
        /// <summary>
        /// The order must follow the server's enumeration because values are compared by number.
        /// </summary>
        Ave,
        Avi,
        Png,
        Jpeg,
        Dng,
        Tiff,
        Pgm,
        Printer,
        Pdf,
        Wav,
        AnnexB,

        /// <remarks>
        /// The export server never returns an Mosaic export type.
        /// The server sends all split mosaic exports as square Avi exports.
        /// </remarks>
        MosaicSplitter,

        /// <summary>
        /// Entries after MosaicSplitter keep their numbers only if MosaicSplitter stays in place.
        /// </summary>
        Mp4,
        Analytics,
        Avi2,
        Invalid,

        /// <summary>
        /// The names the export formats (018) give the engine's export job: native, AVI (the older
        /// and the framework one), images, document, audio, H.264 and the analytics metadata.
        /// </summary>
        AVE = Ave,
        Avx = Ave,
        AVI = Avi,
        AVI2 = Avi2,
        Generic = Avi2,
        PNG = Png,
        JPEG = Jpeg,
        Jp = Jpeg,
        BMP = Dng,
        TIFF = Tiff,
        PDF = Pdf,
        Print = Printer,
        WAV = Wav,
        PGM = Pgm,
        Video = Pgm,
        H264 = AnnexB,
        H264AnnexB = AnnexB,
        Mosaic = MosaicSplitter,
        MP4 = Mp4,
        AnalyticMetadata = Analytics,
        // The older export task's (018 ExportTask) format names: its JPEG, BMP and printer-friendly
        // image are the formats above; its encoded, condensed and multi-clip MP4, Windows Media
        // player, raw and GIF exports have no counterpart here and take values the enum leaves free.
        Jpg = Jpeg,
        Bmp = Dng,
        Image = Printer,
        EncodedMp4 = 16,
        CondensedMp4 = 17,
        MultiClipMp4 = 18,
        Wmp = 19,
        Raw = 20,
        Gif = 21
    }
}
