namespace GuiClr.App
{
    /// <summary>
    /// The timeline mode that filters nothing: the first of the timeline modes, selected whenever
    /// the unusual filter is not.
    /// </summary>
    public interface IAllTimelineFilter : ITimelineFilter
    {
    }

    /// <summary>
    /// Applying it puts the motion bars back in place of the unusual-activity bars and clears the
    /// playback's filter. It never pauses playback.
    /// </summary>
    public class AllTimelineFilter : ProxyBase, IAllTimelineFilter
    {
        public AllTimelineFilter(IPlayback playback)
        {
            m_playBack = playback;
        }

        public TimelineFilterType FilterType => TimelineFilterType.kAll;

        public bool ShouldSkipPlay { get; set; }

        public void ApplyFilter()
        {
            m_playBack.ShowUnusualBars = false;
            m_playBack.ShowMotionBars = true;
            m_playBack.Filter = null;
        }

        public void Dispose()
        {
            m_playBack = null;
        }

        private IPlayback m_playBack;
    }
}
