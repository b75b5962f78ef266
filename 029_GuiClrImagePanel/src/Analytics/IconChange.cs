namespace GuiClr.ImagePanel.Analytics
{
    /// <summary>
    /// Icon changed event handler.
    /// </summary>
    /// <param name="oldIcon">Old icon.</param>
    /// <param name="newIcon">New icon.</param>
    public delegate void IconChangedEventHandler(BoundingBoxIcon oldIcon, BoundingBoxIcon newIcon);
}
