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
        Invalid
    }
}
