namespace GuiClr.MapComponent.ImportFloorPlan.Status
{
    /// <summary>
    /// One step of a floor-plan import; the import dialog binds to each status's own members.
    /// </summary>
    public interface IImportFloorPlanStatus
    {
    }
}
