using EagleClr;

namespace GuiClr.App
{
  /// <summary>
  /// Raised when the state of a setup data source changes.
  /// </summary>
  public delegate void SetupDataSourceStateHandler(SetupDataSourceState state);
  /// <summary>
  /// Reports a finished commit by its numeric id and its string id, together with the result.
  /// </summary>
  public delegate void ResultHandler(uint commitId, string commitStrId, Result result);
  public delegate void PostHandler(Error error);

  /// <summary>
  /// Lifecycle of a setup page: acquire the lock, load, edit, then commit or revert. LockFailed and
  /// LoadingFailed are end states reached on error.
  /// </summary>
  public enum SetupDataSourceState
  {
    Unlocked,
    LockFailed,
    LoadingFailed,
    AcquiringLock,
    Locked,
    Loading,
    ChangesPending,
    Committing,
    Reverting,
    // SetupPage's (021) names: ready means the page holds its lock, and a lock someone else
    // holds shows as locked; unknown and a failed submit have no counterpart here.
    s_ready = Locked,
    s_loading = Loading,
    s_submitting = Committing,
    s_pendingCommit = ChangesPending,
    s_reverting = Reverting,
    s_readFailed = LoadingFailed,
    s_locked = LockFailed,
    s_unknown = 11,
    s_submitFailed = 10,
    // The motion page's (021) names: loaded is ready, and a page not yet ready counts as loading.
    Loaded = Locked,
    NotLoaded = Loading,
    // The analytics server setup's (021) names: sending an update, waiting for the user's next
    // change, and not opened yet.
    Busy = Committing,
    // The speaker page's (021) spelling.
    Commiting = Committing,
    // The microphone page's (021): the links could not be read.
    FatalError = LoadingFailed,
    Waiting = Locked,
    Initial = Unlocked,
    // The appearance search devices' (021): ready, sending, and edited.
    Default = Locked,
    Submitting = Committing,
    Dirty = ChangesPending,
    // The names 006 DirectorySetupVC gives the states: loaded and unchanged, opening, edited,
    // reverting, failed to open or revert; ValidationFailed, which none sets, has no counterpart
    // (a free value).
    New = Locked,
    Open = Loading,
    Edited = ChangesPending,
    RevertPending = Reverting,
    Error = LoadingFailed,
    ValidationFailed = 9,
    // The camera network page's (021): saved settings that take effect once the server reboots
    // (a free value).
    PageStateServerRebootRequired = 12,
  }


  /// <summary>
  /// An editable setup data source whose changes are sent to the server. Its lifetime is reference
  /// counted, so increase and decrease calls must be paired.
  /// </summary>
  public interface ISetupDataSource
  {
    /// <summary>
    /// Submits the changes. When bIgnoreNonErrorResults is set, results that are not errors are not
    /// reported.
    /// </summary>
    void SubmitChanges(bool bIgnoreNonErrorResults);
    void CommitChanges(bool bIgnoreNonErrorResults);
    void RevertChanges();
    /// <summary>
    /// Resets the values to their defaults.
    /// </summary>
    void RestoreDefaults();

    SetupDataSourceState State { get; }
    Error Error { get; }
    bool IsPendingCommit { get; }
    bool IsPendingRevert { get; }

    event ResultHandler CommitDone;
    event SetupDataSourceStateHandler PageStateChanged;

    int IncreaseRefCount();
    void DecreaseRefCount();
    void Initialize();
  }
}
