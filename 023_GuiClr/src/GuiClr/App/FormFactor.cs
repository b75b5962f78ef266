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
        Dome
    }
}
