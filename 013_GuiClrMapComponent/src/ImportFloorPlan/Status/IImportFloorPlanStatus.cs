namespace GuiClr.MapComponent.ImportFloorPlan.Status
{
    /// <summary>
    /// One step of a floor-plan import, shown by the import dialog through its message.
    /// </summary>
    public interface IImportFloorPlanStatus
    {
        string Message { get; }
    }
}
