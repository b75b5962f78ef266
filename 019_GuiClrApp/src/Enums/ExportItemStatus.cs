namespace GuiClr.App.Enums
{
    public enum ExportItemStatus
    {
        /// <summary>
        /// Status of an item in the client UI; it is kept separate from ExportJobState.
        /// </summary>
        None,
        Initializing, // not sure is still necessary, but it's mentioned in the e-spec.
        InProgress,
        Paused,
        Error,
        Done,
        Cancelled,

        /// <summary>
        /// The names the export items, queue and views (018) use: an item not started yet, being
        /// prepared, exporting, done, failed or cancelled.
        /// </summary>
        New = None,
        NotStarted = None,
        Idle = None,
        Preparing = Initializing,
        Processing = InProgress,
        Running = InProgress,
        Exporting = InProgress,
        Complete = Done,
        Completed = Done,
        Succeeded = Done,
        Failed = Error,
        Canceled = Cancelled
    }
}
