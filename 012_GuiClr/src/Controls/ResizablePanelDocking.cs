namespace GuiClr.Controls
{
    /// <summary>
    /// The side a ResizablePanel's content is docked to; Left is the zero value.
    /// </summary>
    public enum ResizablePanelDocking
    {
        Left,
        Right,
        Top,
        Bottom
    }
}
