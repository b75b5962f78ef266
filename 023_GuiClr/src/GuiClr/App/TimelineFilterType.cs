namespace GuiClr.App
{
    /// <summary>
    /// Which timeline filter a set of parameters belongs to.
    /// </summary>
    public enum TimelineFilterType
    {
        kUnusual,
        UmdFilter
    }
}
