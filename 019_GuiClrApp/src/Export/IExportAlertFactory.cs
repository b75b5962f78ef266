namespace GuiClr.App.Export
{
    /// <summary>
    /// Builds the alerts shown when an export finishes or fails.
    /// </summary>
    public interface IExportAlertFactory
    {
        /// <summary>
        /// Adds metadata to CompleteExportAlert
        /// </summary>
        IAlert CreateAlert(IExport export, string deviceName = null);

        /// <summary>
        /// Used for CompleteALert
        /// </summary>
        IAlert CreateAlert(string title, string errorMsg);
    }
}
