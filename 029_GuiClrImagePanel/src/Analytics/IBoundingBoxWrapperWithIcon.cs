namespace GuiClr.ImagePanel.Analytics
{
    /// <summary>
    /// Configures the visual display of a bounding box with an icon on the overlay.
    /// </summary>
    public interface IBoundingBoxWrapperWithIcon : IBoundingBoxWrapper
    {
        /// <summary>
        /// The bounding box icon visual element.
        /// </summary>
        BoundingBoxIcon Icon { get; }
    }
}
