/*
 * Wraps chip boxes: after the base builds any label, it copies the view rectangle onto the
 * BoundingBox and styles the box by chip type.
 */
using System.Windows;

namespace GuiClr.ImagePanel.Analytics
{
    public class ChipBoundingBoxWrapper : BoundingBoxWrapper<ChipBoundingBoxRenderInfo>
    {
        public ChipBoundingBoxWrapper(BoundingBoxOverlayView overlayView)
            : base(overlayView)
        {
        }

        protected override void UpdateBoundingBox_()
        {
            base.UpdateBoundingBox_();

            BoundingBox.Box = RenderInfo.Box;
            // Face chips get the face style and every other chip type gets the body style;
            // FindResource throws if either key is missing. Setting Style fires the BoundingBox
            // style callback, which invalidates the box.
            if (RenderInfo.DerivedBoxInfo.ChipType == App.ChipType.Face)
                BoundingBox.Style = m_overlayView.FindResource(k_faceChipBoundingBoxStyleKey) as Style;
            else
                BoundingBox.Style = m_overlayView.FindResource(k_bodyChipBoundingBoxStyleKey) as Style;
        }

        private static readonly string k_bodyChipBoundingBoxStyleKey = "BodyChipClassifiedObjectBoundingBox";
        private static readonly string k_faceChipBoundingBoxStyleKey = "FaceChipClassifiedObjectBoundingBox";
    }
}
