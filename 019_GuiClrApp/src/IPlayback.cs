using System;

using EagleCs;

using GuiClr.SavedViews;

namespace GuiClr.App
{
  /// <summary>
  /// The numeric values are explicit, so the order must not change.
  /// </summary>
  public enum PlayingDirection
  {
    Forward  = 0,
    Backward = 1,
  }

  public enum PlaybackMode
  {
    Normal,
    SingleClipPlayback,
    StarredClipPlayback,
    // The names 034's search tasks and playback preview use: a queue of starred clips, one
    // thumbnail's clip; managed, static and the preview's own modes have values of their own.
    Default = Normal,
    ClipsQueuedPlayback = StarredClipPlayback,
    Playback = StarredClipPlayback,
    Thumbnail = SingleClipPlayback,
    ManagedPlayback = 3,
    Static = 4,
    Continuous = 5,
    DisplayTime = 6
  }

  /// <summary>
  /// Playback control for a stream group, combined with its timeline. Change events have a ByUser
  /// variant, so user actions can be told apart from changes made by code.
  /// </summary>
  public interface IPlayback : ITimeline, IStreamGroupSource, IDisposable
  {
    bool Active { get; set; }
    bool Paused { get; }
    /// <summary>
    /// Whether the timeline shows the UMD anomaly bars (UmdTimelineFilter sets it in place of the
    /// motion bars).
    /// </summary>
    bool ShowUmdBars { get; set; }

    /// <summary>
    /// Playback speed. SpeedChanged fires on any change, and SpeedChangedByUser only on changes the
    /// user makes.
    /// </summary>
    double Speed { get; set; }
    event DoubleHandler SpeedChanged;
    event DoubleTimeTimeHandler SpeedChangedByUser;

    DateTime CurrentTime { get; set; }
    IWindowTimeline WindowTimeline { set; }
    /// <summary>
    /// The type argument records how the time was set, and bEnsureVisible keeps the new time inside
    /// the visible view.
    /// </summary>
    // 018's export views give the time alone (or with its type): a plain set that shows it.
    void SetCurrentTime(DateTime time, SetTimeType type = SetTimeType.Default, bool bEnsureVisible = true);
    /// <summary>
    /// Jumps to the next or previous event on the given device.
    /// </summary>
    void SetCurrentTimeToAdjacentEvent(DeviceGid device, bool bForward);
    /// <summary>
    /// Advances one step forward or backward.
    /// </summary>
    void Step(bool bForward);
    event TimeHandler CurrentTimeChanged;
    event TimeTimeTypeHandler CurrentTimeChangedByUser;

    void Play();
    void Pause();

    void TogglePlayPause();
    event BoolHandler PlayPauseChanged;
    event BoolTimeHandler PlayPauseChangedByUser;

    /// <summary>
    /// Limits how far playback can move.
    /// </summary>
    TimeRange   PlaybackBounds { get; set; }

    bool IsGloballySynced { get; set; }
    event BoolHandler GlobalSyncChanged;

    /// <summary>
    /// Sets the gap detection mode - determines how data is requested from
    /// the server and what is displayed by the timeline
    /// </summary>
    bool GapDetectionMode { set; }

    void ApplyDefaults(PlaybackDefaults defaults);
    void SetGlobalSynchronization(bool bIsGloballySynchronized);
    void SetGlobalSynchronizationEnable(bool bIsEnabled);
  }
}
