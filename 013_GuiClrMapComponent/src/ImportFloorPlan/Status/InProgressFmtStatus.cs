using EagleClr;

namespace GuiClr.MapComponent.ImportFloorPlan.Status
{
    /// <summary>
    /// Indicates that floor plan is being imported.
    /// </summary>
    public class InProgressFmtStatus : IImportFloorPlanStatus
    {
        /// <summary>
        /// Shown while a chosen file is being unzipped and parsed.
        /// </summary>
        public InProgressFmtStatus() 
        {
            Message = Localization.GetString("InProgressFmtStatusMessage");
        }

        public string Message { get; }
    }
}
