using System;

namespace GuiClr.SavedViews
{
    /// <summary>
    /// A saved view as the system catalog holds it; SavedViewInfo is the implementation.
    /// </summary>
    public interface ISavedViewInfo
    {
        App.SavedViewGid Id { get; }
        String Name { get; }
        App.ClientApplicationGid ClientAppGid { get; }
        Creator Creator { get; }
        UInt32 LogicalId { get; }
        bool IsMonitor { get; }
    }

    /// <summary>
    /// The application that created a saved view.
    /// </summary>
    public enum Creator
    {
        Unknown,
        None,
        Client,
        VirtualMatrix,
        GuiTimeline,
        Server,
        Sharing,
        System
    }

    /// <summary>
    /// Play state of a saved view's transport; the current shell names the two states Playing and Paused.
    /// </summary>
    public enum PlayState
    {
        Play,
        Pause,
        Playing = Play,
        Paused = Pause
    }

    /// <summary>
    /// How a playback time is set: exact and closest are the native kinds, the others are the
    /// reasons the shell gives for a time change.
    /// </summary>
    public enum SetTimeType
    {
        exact,
        closest,
        Default,
        Absolute,
        Manual,
        MoveToCenter,
        SetCacheTime,
        FirstImage,
        ExactTime,
        // The name 029's focus-of-attention replay uses for the start of its clip.
        StreamStart = FirstImage,
        // 034's names: jump to an event's or a given time, skip by seconds, seek fast to the
        // nearest image, and a time from the video's offset.
        EventTime = exact,
        JOG_TO_SPECIFIC_TIME = exact,
        Relative = Manual,
        Fast = closest,
        VideoOffsetTime = Absolute,
        Precise = exact
    }
}
