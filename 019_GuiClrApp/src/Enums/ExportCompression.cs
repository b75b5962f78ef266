namespace GuiClr.App.Enums
{
    /// <remarks>
    /// Not to be confused with TqServerVersionGateway::ColorCompression
    /// </remarks>
    public enum ExportCompression
    {
        /// <summary>
        /// The order runs from most compressed at 0 to no compression at 3.
        /// </summary>
        High = 0,
        Medium = 1,
        Low = 2,
        None = 3,

        /// <summary>
        /// The raw segments the H.264, mosaic and metadata exports (018) write: no compression.
        /// </summary>
        RawSeg = None,
        // The older export task's (018 ExportTask) best JPEG quality: no counterpart here.
        Excellent = 4
    }
}
