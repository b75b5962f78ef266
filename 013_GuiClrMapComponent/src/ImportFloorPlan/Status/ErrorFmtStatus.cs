using EagleClr;

namespace GuiClr.MapComponent.ImportFloorPlan.Status
{
    /// <summary>
    /// Indicates that imported floor plan has error.
    /// </summary>
    public class ErrorFmtStatus : IImportFloorPlanStatus
    {
        /// <summary>
        /// Status for a floor plan that could not be read, validated or parsed, or failed to
        /// upload.
        /// </summary>
        public ErrorFmtStatus() 
        {
            Message = Localization.GetString("ErrorFmtStatusMessage");
        }

        public string Message { get; }
    }
}
