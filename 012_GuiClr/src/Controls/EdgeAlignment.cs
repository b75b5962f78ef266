namespace GuiClr.Controls
{
    /// <summary>
    /// Where EdgeDockPanel places a child: at the near edge, the far edge or in the centre.
    /// </summary>
    public enum EdgeAlignment
    {
        near,
        center,
        far
    }
}
