namespace GuiClr.App.Enums
{
    public enum ExportCoding
    {
        /// <summary>
        /// Use server default format.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Value 0 (Default) lets the server choose.
        /// </summary>
        Jpeg = 1,
        H264 = 2,
        VC1 = 3,

        /// <summary>
        /// The names the export formats (018) use; Hardware is the encoder's own coding, which an
        /// encoder setting outside the above stands for.
        /// </summary>
        AVC = H264,
        AverRaw = Default,
        Hardware = 4,
        // The older export task (018 ExportTask) leaves the AVI export's coding to the default.
        Unknown = Default
    }
}
