namespace GuiClr.ImagePanel
{
    /// <summary>
    /// Whether a motion mask rectangle adds its area to the detection or takes it out.
    /// </summary>
    public enum MaskItemType
    {
        Include,
        Exclude
    }

    public delegate void MaskItemChangedHandler(MaskItem item);
}
