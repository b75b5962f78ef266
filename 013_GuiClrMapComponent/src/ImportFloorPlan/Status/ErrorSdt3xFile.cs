using EagleClr;

namespace GuiClr.MapComponent.ImportFloorPlan.Status
{
    /// <summary>
    /// Indicates that imported file has error.
    /// </summary>
    public class ErrorSdt3xFile : IImportFloorPlanStatus
    {
        /// <summary>
        /// Status for a packed file that cannot be opened or holds more than one .fmtx entry.
        /// </summary>
        public ErrorSdt3xFile() 
        {
            Message = Localization.GetString("ErrorSdt3xStatusMessage");
        }

        public string Message { get; }
    }
}
