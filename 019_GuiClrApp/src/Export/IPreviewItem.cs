namespace GuiClr.App.Export
{
    /// <summary>
    /// An item the export tab can preview, select and drag: a clip or an export.
    /// </summary>
    public interface IPreviewItem
    {
    }
}
