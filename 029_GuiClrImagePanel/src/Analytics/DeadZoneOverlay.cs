/*
 * Turns the metadata's dead-zone center and radius into a circle geometry in view coordinates,
 * rebuilt whenever the view size or the metadata changes. Both triggers call the base first, so
 * the transform used here is current.
 */
using System.Windows;
using System.Windows.Media;
using GuiClr.App;
using GuiClr.Geometry;
using GuiClr.Utils;

namespace GuiClr.ImagePanel.Analytics
{
    public class DeadZoneOverlay : MetadataOverlay, IDeadZoneOverlay
    {
        public DeadZoneOverlay(IImagePanel imagePanel) : base(imagePanel)
        {
        }

        public override Size ViewSize
        {
            get => m_viewSize;
            set
            {
                base.ViewSize = value;
                UpdateOverlay_();
            }
        }
        
        protected override void OnMetadataChanged_(IMetadata newMetadata)
        {
            base.OnMetadataChanged_(newMetadata);
            UpdateOverlay_();
        }

        /// <summary>
        /// Null when there is no metadata or either dead-zone value is missing, which leaves
        /// nothing to draw.
        /// </summary>
        private System.Windows.Media.Geometry m_overlayGeometry = null;
        public System.Windows.Media.Geometry OverlayGeometry
        {
            get => m_overlayGeometry;
            private set => SetValue_(ref m_overlayGeometry, value, nameof(OverlayGeometry));
        }
        
        private void UpdateOverlay_()
        {
            if (m_metadata == null || m_metadata.DeadZoneCenterPoint == null || m_metadata.DeadZoneRadius == null)
            {
                OverlayGeometry = null;

                return;
            }

            // The center's X and Y and the radius are all multiplied by LogicalSize.Width; for
            // example, center (0.5, 0.25) and radius 0.1 with width 1000 give center (500, 250)
            // and radius 100.
            var centerPoint = m_metadata.DeadZoneCenterPoint.Value;
            centerPoint = new Point(
                centerPoint.X * m_metadata.LogicalSize.Width,
                centerPoint.Y * m_metadata.LogicalSize.Width);
            var radius = m_metadata.DeadZoneRadius.Value * m_metadata.LogicalSize.Width;

            // The square around the circle is transformed into view space, and its bounding
            // rectangle becomes the ellipse's bounds, so an uneven transform yields an ellipse
            // rather than a circle.
            var boundingQuad = new Quad(
                new Point(centerPoint.X - radius, centerPoint.Y - radius),
                new Point(centerPoint.X + radius, centerPoint.Y + radius));

            OverlayGeometry = new EllipseGeometry(boundingQuad.Transform(m_transform).ToBoundingRect());
            return;
        }
    }
}
