namespace GuiClr.App.Enums
{
    /// <summary>
    /// Defines the mode for a given export operation
    /// </summary>
    public enum ExportMode
    {
        /// <summary>
        /// Use the normal clip exporting operation
        /// </summary>
        normal = 0,

        /// <summary>
        /// Use the image snapshot export operation
        /// </summary>
        snapshot,

        /// <summary>
        /// Use the 'live' image snapshot export operation
        /// </summary>
        liveSnapshot,
        // The older export task's (018 ExportTask) names.
        Default = normal,
        Snapshot = snapshot,
        Live = liveSnapshot
    }
}
