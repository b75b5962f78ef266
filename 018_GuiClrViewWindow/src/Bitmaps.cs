namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Names of the bitmap resources that the view window loads through ResourceLoader
    /// (ImagePanelInputAction passes nameof(Bitmaps.TaskArrow) as the key).
    /// </summary>
    internal enum Bitmaps
    {
        TaskArrow,
    }
}
