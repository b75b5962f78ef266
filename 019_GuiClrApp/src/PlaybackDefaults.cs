using System;
using EagleCs;

namespace GuiClr.App
{
    /// <summary>
    /// The time, view and selection that a tab's playback takes where it has none yet: a snapshot
    /// of a live playback, or the values a tab is opened with. An unset time is DateTime.MinValue.
    /// </summary>
    public class PlaybackDefaults
    {
        public PlaybackDefaults()
            : this(DateTime.MinValue, new TimeRange(), null)
        {
        }

        public PlaybackDefaults(IPlayback playback)
            : this(playback.CurrentTime, playback.View, playback.Selection)
        {
        }

        public PlaybackDefaults(DateTime currentTime, TimeRange view, TimeRange? selection = null)
        {
            CurrentTime = currentTime;
            View = view;
            Selection = selection;
        }

        public DateTime CurrentTime { get; }
        public TimeRange View { get; }
        public TimeRange? Selection { get; }
    }
}
