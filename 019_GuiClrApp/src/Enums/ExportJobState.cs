namespace GuiClr.App.Enums
{
    /// <remarks>
    /// Not to be confused w/ TqExportGateway::ExportStatus.
    /// These enumerations can also differ in name and may appear more verbose or misleading.
    /// </remarks>
    public enum ExportJobState
    {
        /// <summary>
        /// The disc phases are split out so the UI can show disc progress; None comes last, not at
        /// 0, so default(ExportJobState) is InProgress.
        /// </summary>
        InProgress,
        InProgressDiscWritingData,
        InProgressDiscVerifying,
        InProgressDiscFinalization,
        Paused,
        Error,
        Warning,
        Done,
        None,

        /// <summary>
        /// The engine job's stages that the export items (018) tell apart: staged, exporting,
        /// cleaning up, disc errors.
        /// </summary>
        NotInProgress,
        Staging,
        CleaningUp,
        DiscWriteErrorCdDriveNotFound,
        DiscWriteErrorInsufficientMedia,

        /// <summary>
        /// The names the export job proxy and items (018) use for the states above.
        /// </summary>
        Idle = None,
        NotStarted = None,
        Exporting = InProgress,
        Burning = InProgressDiscWritingData,
        Verifying = InProgressDiscVerifying,
        Finalizing = InProgressDiscFinalization,
        Complete = Done,
        Succeeded = Done,
        NotComplete = Warning,
        Failed = Error
    }
}
