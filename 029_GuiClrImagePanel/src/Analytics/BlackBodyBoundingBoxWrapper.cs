/*
 * Adapts the generic wrapper to black-body boxes: after the base update it copies the render
 * info's box onto the drawn element and applies the "BlackBodyBoundingBox" style found through the
 * overlay view's resources.
 */
using System;
using System.Windows;

namespace GuiClr.ImagePanel.Analytics
{
    public class BlackBodyBoundingBoxWrapper : BoundingBoxWrapper<BlackBodyBoundingBoxRenderInfo>
    {
        public BlackBodyBoundingBoxWrapper(BoundingBoxOverlayView overlayView) : base(overlayView) {
        }

        protected override void UpdateBoundingBox_() {
            base.UpdateBoundingBox_();

            BoundingBox.Box = RenderInfo.Box;
            BoundingBox.Style = m_overlayView.FindResource(k_blackBodyBoundingBoxStyleKey) as Style;
        }

        private static readonly String k_blackBodyBoundingBoxStyleKey = "BlackBodyBoundingBox";
    }
}
