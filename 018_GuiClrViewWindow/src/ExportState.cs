namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Represents the state of an export operation
    /// </summary>
    public enum ExportState : int
    {
        /// <summary>
        /// In progress
        /// </summary>
        InProgress,
        /// <summary>
        /// In progress - disc writing data
        /// </summary>
        InProgressDiscWritingData,
        /// <summary>
        /// In progress - disc verifying
        /// </summary>
        InProgressDiscVerifying,
        /// <summary>
        /// In progress - disc post-writing finalization
        /// </summary>
        InProgressDiscFinalization,
        /// <summary>
        /// Paused
        /// </summary>
        Paused,
        /// <summary>
        /// Error
        /// </summary>
        Error,
        /// <summary>
        /// Warning - export continues
        /// </summary>
        Warning,
        /// <summary>
        /// Done
        /// </summary>
        Done,
        /// <summary>
        /// The state is not available i.e. does not report status e.g. Digital export
        /// </summary>
        None
    }
}
