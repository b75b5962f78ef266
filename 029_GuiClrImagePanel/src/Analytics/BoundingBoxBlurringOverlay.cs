/*
 * Builds a mask geometry that covers the whole view except the boxes of detections whose object
 * ids are in the unblurred set. The mask is rebuilt when the id set, view size, metadata or the
 * panel's enabled overlays change. It becomes null when there is no metadata or the blurring
 * overlay flag is off. The constructor subscribes to the panel's OverlaysChanged event and Dispose
 * unsubscribes, so Dispose must be called to detach an instance from the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using GuiClr.App;
using GuiClr.Geometry;

namespace GuiClr.ImagePanel.Analytics
{
    public class BoundingBoxBlurringOverlay : MetadataOverlay, IDisposable, IBoundingBoxBlurringOverlay
    {
        public BoundingBoxBlurringOverlay(IImagePanel imagePanel) : base(imagePanel) {
            ParentImagePanel.OverlaysChanged += OnOverlaysChanged_;
        }

        /// <summary>
        /// The set is stored by reference, so adding ids to it later has no effect until something
        /// else triggers a rebuild.
        /// </summary>
        public ISet<UInt32> UnblurredObjectIds {
            get { return m_unblurredObjectIds; }
            set
            {
                m_unblurredObjectIds = value;
                UpdateOverlay_();
            }
        }

        public System.Windows.Media.Geometry OverlayGeometry {
            get { return m_overlayGeometry; }
            private set { SetValue_(ref m_overlayGeometry, value, "OverlayGeometry"); }
        }

        /// <summary>
        /// The full-view rectangle depends on this size, so each resize rebuilds the mask.
        /// </summary>
        public override Size ViewSize {
            get
            {
                return base.ViewSize;
            }
            set
            {
                base.ViewSize = value;
                UpdateOverlay_();
            }
        }

        public void Dispose() {
            ParentImagePanel.OverlaysChanged -= OnOverlaysChanged_;
        }

        protected override void OnMetadataChanged_(IMetadata newMetadata) {
            base.OnMetadataChanged_(newMetadata);
            UpdateOverlay_();
        }

        private void UpdateOverlay_() {
            if (m_metadata == null || !ParentImagePanel.Overlays.HasFlag(ImageOverlayTypes.BoundingBoxBlurring)) {
                OverlayGeometry = null;
                return;
            }

            // With no id set nothing is cut out, and the mask covers the whole view.
            var unblurredRects = Enumerable.Empty<Rect>();
            if (UnblurredObjectIds != null) {
                unblurredRects = m_metadata.DetectionBoxes.Where(boundingBoxInfo => UnblurredObjectIds.Contains(boundingBoxInfo.ObjectId)).Select(boundingBoxInfo => GetBox_(boundingBoxInfo));
            }
            
            System.Windows.Media.Geometry unblurredOverlayGeometry = new RectangleGeometry(new Rect(0, 0, ViewSize.Width, ViewSize.Height));
            foreach(var rect in unblurredRects) {
                var rectangleGeometry = new RectangleGeometry(rect);
                // Each box nests one more Exclude, so boxes a, b and c give ((view − a) − b) − c.
                // Overlapping boxes just remove their union.
                unblurredOverlayGeometry = new CombinedGeometry(GeometryCombineMode.Exclude, unblurredOverlayGeometry, rectangleGeometry);
            }

            OverlayGeometry = unblurredOverlayGeometry;
        }

        /// <summary>
        /// Clips the quad to the analytics bounds, maps it through m_transform into view space and
        /// takes its axis-aligned bounding rectangle, so a tilted quad becomes an upright rect.
        /// </summary>
        private Rect GetBox_(IBoundingBoxInfo boxInfo) {
            return boxInfo.Quad.Clip(m_metadata.AnalyticsBounds).Transform(m_transform).ToBoundingRect(); 
        }

        private void OnOverlaysChanged_() {
            UpdateOverlay_();
        }

        private ISet<UInt32> m_unblurredObjectIds;
        private System.Windows.Media.Geometry m_overlayGeometry;
    }
}
