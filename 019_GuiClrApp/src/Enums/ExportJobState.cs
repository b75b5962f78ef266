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
        None
    }
}
