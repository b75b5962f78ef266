namespace GuiClr.App.Export
{
    /// <summary>
    /// An export that holds several clips (a multi-clip export): selecting it in the queue selects
    /// its clip and expands it.
    /// </summary>
    public interface IExportContainer : IExport
    {
    }
}
