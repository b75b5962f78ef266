namespace GuiClr.App
{
    /// <summary>
    /// Zero is unknown; the other values are implicit.
    /// </summary>
    public enum FormFactor
    {
        Unknown = 0,
        Camera,
        Encoder,
        Dome,

        /// <summary>
        /// The names DeviceOps (019) uses; a mini dome takes a value the wire's form factors (0 to 4) leave free.
        /// </summary>
        FfDome = Dome,
        FfMini = 5,
        /// <summary>The map's (013) recorder with several camera heads, which it places as one device; a value no other kind uses.</summary>
        MultipleHeadNvr = 6
    }
}
