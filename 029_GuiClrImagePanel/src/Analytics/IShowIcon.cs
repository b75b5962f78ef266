namespace GuiClr.ImagePanel.Analytics
{
    /// <summary>
    /// Interface to define if a BoundingBoxControl should use an icon.
    /// </summary>
    public interface IShowIcon
    {
        /// <summary>
        /// Whether or not the icon should be show.
        /// </summary>
        bool ShowIcon { get; }
    }
}
