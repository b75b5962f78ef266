namespace GuiClr.MapComponent.ImportFloorPlan.Status
{
    /// <summary>
    /// An empty floor plan status, indicated the floor plan is
    /// not imported.
    /// </summary>
    public class EmptyFloorPlanStatus : IImportFloorPlanStatus
    {
        /// <summary>
        /// Carries no message; used before a file is chosen or after cancel.
        /// </summary>
        public EmptyFloorPlanStatus() { }
    }
}
