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
        Done
    }
}
