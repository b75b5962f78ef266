/*
 * An overlay that, when blurring is enabled, darkens the whole render area except the detection
 * boxes whose object ids appear in BlurredObjectIds. It redraws when the detection boxes change or
 * the id list is replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

using App = GuiClr.App;

namespace GuiClr.ImagePanel
{
    public class DetectionBoxBlurringOverlay : MotionOverlay
    {
        private IList<uint> m_blurredObjectIds;

        /// <summary>
        /// The setter invalidates the visual; changes made inside the existing list do not trigger
        /// a redraw.
        /// </summary>
        public IList<uint> BlurredObjectIds 
        {
            get { return m_blurredObjectIds; }
            set
            {
                m_blurredObjectIds = value;
                InvalidateVisual();
            }
        }

        public DetectionBoxBlurringOverlay(IImagePanel imagePanel) : base(imagePanel)
        {
            m_blurredObjectIds = new List<uint>();
        }

        /// <summary>
        /// With no earlier metadata it always redraws; otherwise it redraws only when the detection
        /// box sequence differs element by element.
        /// </summary>
        protected override bool IsRedrawRequired_(IMetadata newMetadata)
        {
            if (Metadata == null)
            {
                return true;
            }

            return !Metadata.DetectionBoxes.SequenceEqual(newMetadata.DetectionBoxes);
        }

        protected override void RenderOverlay_(DrawingContext dc)
        {
            if (Metadata != null && Metadata.DetectionBoxes != null)
            {
                // Nothing is drawn unless ids are listed, a parent panel exists and its overlay
                // flags include blurring.
                if (m_blurredObjectIds != null && m_blurredObjectIds.Any() && ParentImagePanel != null && ParentImagePanel.Overlays.HasFlag(App.ImageOverlayTypes.htBlurring))
                {
                    // Only boxes that overlap the analytics bounds and carry a listed id take
                    // part.
                    var boxes = Metadata.DetectionBoxes.Where(box => box.m_box.IntersectsWith(Metadata.AnalyticsBounds) && m_blurredObjectIds.Contains(box.m_objectId)).ToList();
                    RenderDetectionBoxBlurred_(dc, boxes);
                }
            }
        }

        /// <summary>
        /// Starts from a rectangle covering the full render size; unioning it with itself gives
        /// that same rectangle. It then cuts out each box and fills what remains. For a 1000×500
        /// view with one box at (100,100,50,80) after transform, everything but that 50×80 hole is
        /// painted.
        /// </summary>
        private void RenderDetectionBoxBlurred_(DrawingContext dc, List<DetectionBoxInfo> boxes)
        {
            //based on renderMotion, just replacing transparent brush mask with opaque one
            Brush brush = m_brushDarkGray;
            brush.Opacity = 0.85;

            var rectGeometry = new RectangleGeometry(new Rect(0, 0, RenderSize.Width, RenderSize.Height));
            var combinedGeometry = new CombinedGeometry(GeometryCombineMode.Union, rectGeometry, rectGeometry);

            foreach (var box in boxes)
            {
                //round everything before drawing
                Rect transformedRectangle = box.m_box;
                // Rect.Transform maps the box into view coordinates in place, turning it into the
                // axis-aligned bounds of the transformed shape.
                transformedRectangle.Transform(TransformMatrix);
                transformedRectangle = new Rect(Math.Round(transformedRectangle.Left),
                                                Math.Round(transformedRectangle.Top),
                                                Math.Round(transformedRectangle.Width),
                                                Math.Round(transformedRectangle.Height));
                var rect = new RectangleGeometry(transformedRectangle);
                combinedGeometry = new CombinedGeometry(GeometryCombineMode.Exclude, combinedGeometry, rect);
            }

            dc.DrawGeometry(brush, null, combinedGeometry);
        }
    }
}
