using System.Windows.Media;

namespace GuiClr.ImagePanel.Analytics
{
    using Geometry = System.Windows.Media.Geometry;
    /// <summary>
    /// Dead zone overlay for left over dead areas within regions of interest and
    /// within the image itself.
    /// </summary>
    public interface IDeadZoneOverlay
    {
        /// <summary>
        /// Well-known geometry drawn to screen to suggest dead zones within
        /// the image or regions of interest. May be null if no Dead Zone is encountered.
        /// </summary>
        Geometry OverlayGeometry { get; }
    }
}
