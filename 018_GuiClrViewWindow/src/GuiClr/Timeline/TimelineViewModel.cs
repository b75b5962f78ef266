namespace GuiClr.Timeline
{
    /// <summary>
    /// The view model a view window gives its timeline view (ViewWindow.TimelineVM); the timeline
    /// itself is the window's TimelinePanel.
    /// </summary>
    public class TimelineViewModel : ProxyBase
    {
    }
}
