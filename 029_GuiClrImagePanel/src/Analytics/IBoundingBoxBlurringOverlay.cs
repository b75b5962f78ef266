using System.Collections.Generic;
using System.Windows.Media;

namespace GuiClr.ImagePanel.Analytics
{
    using Geometry = System.Windows.Media.Geometry;
    /// <summary>
    /// Bounding box blurring overlay interface.
    /// </summary>
    public interface IBoundingBoxBlurringOverlay : IMetadataOverlay
    {
        /// <summary>
        /// The unblurred object IDs (IDs excluded from the overlay).
        /// </summary>
        ISet<uint> UnblurredObjectIds { get; set; }

        /// <summary>
        /// The geometry drawn by the overlay. May be null.
        /// </summary>
        Geometry OverlayGeometry { get; }
    }
}
