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
        VC1 = 3
    }
}
