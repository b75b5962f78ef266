using System.Windows.Controls;

namespace GuiClr.ImagePanel.Analytics
{
    /// <summary>
    /// Configures the visual display of a bounding box on the overlay.
    /// </summary>
    public interface IBoundingBoxWrapper
    {
        /// <summary>
        /// The render info.
        /// </summary>
        IBoundingBoxRenderInfo GenericRenderInfo { get; }

        /// <summary>
        /// The bounding box visual element.
        /// </summary>
        BoundingBox BoundingBox { get; }

        /// <summary>
        /// The text visual element.
        /// </summary>
        TextBlock Text { get; }

        /// <summary>
        /// Configures the bounding box's visual dependency properties.
        /// </summary>
        /// <param name="renderInfo">The bounding box's rendering data.</param>
        void UpdateBoundingBox(IBoundingBoxRenderInfo renderInfo);
    }
}
