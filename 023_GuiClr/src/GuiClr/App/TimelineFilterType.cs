namespace GuiClr.App
{
    /// <summary>
    /// Which timeline filter a set of parameters belongs to.
    /// </summary>
    public enum TimelineFilterType
    {
        kUnusual,
        UmdFilter,
        /// <summary>
        /// No filter: the timeline shows all of its data (019 AllTimelineFilter).
        /// </summary>
        kAll
    }
}
