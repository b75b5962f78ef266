/*
 * Declares two layers over a stream group. IStreamGroupSource exposes the model and stream mode
 * and sets the focused panel; IStreamGroupVC adds playback control (play, pause, step, speed,
 * repeat, gap skipping, time bounds and current time) and the events that report those changes. It
 * also exposes Initialize with IsInitialized and an Initialized event, and a reference count
 * raised by IncreaseRefCount, which returns an int, and lowered by DecreaseRefCount.
 */
using System.Runtime.InteropServices;
using Eagle;
using GuiClr.SavedViews;

namespace GuiClr.App
{
  public interface IStreamGroupSource
  {
    StreamGroupManagedPtr_t StreamGroupModel { get; }
    StreamMode StreamMode { get; }

    void SetFocusedStream( ImagePanelManagedPtr_t imagePanelM );
  }

  public interface IStreamGroupVC : IStreamGroupSource
  {
    [return: MarshalAs( UnmanagedType.U1 )]
    bool IsInitialized();

    [return: MarshalAs( UnmanagedType.U1 )]
    bool IsActive();

    [return: MarshalAs( UnmanagedType.U1 )]
    bool IsSkipGaps();

    [return: MarshalAs( UnmanagedType.U1 )]
    bool IsRepeat();

    [return: MarshalAs( UnmanagedType.U1 )]
    bool IsPaused();

    double GetSpeed();

    /// <summary>
    /// Both bounds are ref parameters, so the implementation writes into the caller's variables,
    /// and C# requires the caller to assign them before the call.
    /// </summary>
    void GetTimeBounds( ref System.DateTime minTime, ref System.DateTime maxTime );

    /// <summary>
    /// The setter sits alongside the SetCurrentTime overloads, which also take bEnsureVisible and
    /// optionally a SetTimeType.
    /// </summary>
    System.DateTime CurrentTime { get; set; }

    int PlaybackCount { get; set; }

    void Initialize();
    int IncreaseRefCount();

    void DecreaseRefCount();

    void SetGapDetectionMode( [MarshalAs( UnmanagedType.U1 )] bool bDetectGaps );
    void SetRepeat( [MarshalAs( UnmanagedType.U1 )] bool bRepeat );
    void ToggleRepeat();
    void SetReturnToStartOnEnd( [MarshalAs( UnmanagedType.U1 )] bool bReturnToStartOnEnd );
    void Play();
    void Pause();
    void TogglePlayPause();
    /// <summary>
    /// Step has two overloads: a bool for forward or back, and a Direction_t.
    /// </summary>
    void Step( [MarshalAs( UnmanagedType.U1 )]bool bForward );
    void Step( Direction_t direction );
    void SetSpeed( double speed );
    void SetCurrentTime( System.DateTime time, SetTimeType type, [MarshalAs( UnmanagedType.U1 )] bool bEnsureVisible );
    void SetCurrentTime( System.DateTime time, [MarshalAs( UnmanagedType.U1 )] bool bEnsureVisible );
    void SetTimeBounds( System.DateTime minTime, System.DateTime maxTime );
    void SetCurrentTimeToAdjacentEvent( DeviceGid deviceGid, [MarshalAs( UnmanagedType.U1 )] bool bForward );
    void SetTimelineFilter( ITimelineFilterParams pFilterParams );
    /// <summary>
    /// Redeclares the base member; one public method satisfies both interfaces, but explicit
    /// implementations must supply IStreamGroupSource.SetFocusedStream and
    /// IStreamGroupVC.SetFocusedStream separately.
    /// </summary>
    void SetFocusedStream( ImagePanelManagedPtr_t imagePanelM );

    #region observer notification events

    event VoidHandler Initialized;
    event BoolHandler ActiveChanged;
    event BoolHandler RepeatChanged;
    event BoolHandler PlayPauseChanged;
    /// <summary>
    /// The ByUser events are declared apart from the plain changed events and carry extra time
    /// arguments in their handler types.
    /// </summary>
    event BoolTimeHandler PlayPauseChangedByUser;
    event DoubleHandler SpeedChanged;
    event DoubleTimeTimeHandler SpeedChangedByUser;
    event TimeTimeHandler TimeBoundsChanged;
    event TimeHandler CurrentTimeChanged;
    event TimeTimeTypeHandler CurrentTimeChangedByUser;
    event TimeHandler EnsureTimeVisible;

    #endregion
  }
}
