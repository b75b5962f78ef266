using System;

namespace GuiClr.App {
    /// <summary>
    /// These are bit flags, so a backup can report several states at once, such as Active together
    /// with NoDiskSpace.
    /// </summary>
    [Flags]
    public enum BackupState {
        Scheduled = 0x1,
        Active = 0x2,
        UserAborted = 0x4,
        NoData = 0x8,
        NoDiskSpace = 0x10,
        TimedOut = 0x20,
        Error = 0x40,
        MissingVolumes = 0x80,
        WriteError = 0x100,

        /// <summary>
        /// The names the archive tab (018) shows a backup's state by; None is no state yet.
        /// </summary>
        None = 0,
        Deferred = Scheduled,
        Running = Active,
        AbortedByUser = UserAborted,
        CriticalTimeout = TimedOut,
        DatabaseWriteError = WriteError,
        UnknownError = Error,
        // The legacy archive page's (021) names.
        scheduled = Scheduled,
        running = Active,
        // The archive page's (021) names: a scheduled (enabled) backup, and its end states.
        Enabled = Scheduled,
        BackupErrorCheckRetentionDB = NoData,
        BackupErrorOutOfMemory = NoDiskSpace,
        BackupErrorTimeOut = TimedOut,
        BackupErrorBadDestinationPermissions = MissingVolumes,
        BackupErrorWriteError = WriteError
    }
}
