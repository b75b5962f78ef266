/*
 * Render info for chip boxes that adds nothing to the base, so chips are visible, not interactable
 * and unlabelled.
 */
using System.Windows;

namespace GuiClr.ImagePanel.Analytics
{
    public class ChipBoundingBoxRenderInfo : BoundingBoxRenderInfo<App.ChipBoundingBoxInfo>
    {
        public ChipBoundingBoxRenderInfo(IBoundingBoxOverlay boundingBoxOverlay, App.ChipBoundingBoxInfo boxInfo, Rect transformedBox)
            : base(boundingBoxOverlay, boxInfo, transformedBox)
        {
        }
    }
}
