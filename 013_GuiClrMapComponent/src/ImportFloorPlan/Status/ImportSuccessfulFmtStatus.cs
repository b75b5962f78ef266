using EagleClr;

namespace GuiClr.MapComponent.ImportFloorPlan.Status
{
    /// <summary>
    /// Indicates that imported floor plan has been imported successfully.
    /// </summary>
    public class ImportSuccessfulFmtStatus : IImportFloorPlanStatus
    {
        /// <summary>
        /// Shown once buildings were added to the site and level uploads were awaited.
        /// </summary>
        public ImportSuccessfulFmtStatus() 
        {
            Message = Localization.GetString("ImportSuccessfulFmtStatusMessage");
        }

        public string Message { get; }
    }
}
