/*
 * Adds an icon to a wrapper whose render info can show one; derived classes create it in GetIcon_.
 * GetIconBox_ picks a 24 by 24 spot for it: above the box when there is room, otherwise below it
 * if that fits within the view's height, otherwise inside the box's bottom-left corner.
 */
using System.Windows;

namespace GuiClr.ImagePanel.Analytics
{
    public abstract class BoundingBoxWrapperWithIcon<TRenderInfo> : BoundingBoxWrapper<TRenderInfo>, IBoundingBoxWrapperWithIcon
                                                        where TRenderInfo : IBoundingBoxRenderInfo, IShowIcon
    {
        protected abstract BoundingBoxIcon GetIcon_();

        public BoundingBoxWrapperWithIcon(BoundingBoxOverlayView overlayView) :
            base(overlayView)
        {
        }

        public BoundingBoxIcon Icon { get; protected set; }

        protected virtual Rect GetIconBox_()
        {
            // move icon as needed to stay within the view bounds
            var size = new Size(24, 24);
            // Needs a BorderPen on the BoundingBox. With Box.Top 30 and a border of 2, 30 exceeds
            // 25, so the icon's top is 30 - 1 - 24 - 1 = 4 and its left edge sits 1 outside the
            // box, in line with the border's outer edge.
            if (this.RenderInfo.Box.Top > size.Height + 1)
                return new Rect(this.RenderInfo.Box.Left - 0.5 * this.BoundingBox.BorderPen.Thickness,
                    this.RenderInfo.Box.Top - 0.5 * this.BoundingBox.BorderPen.Thickness - size.Height - 1,
                    size.Width,
                    size.Height);
            else if (this.RenderInfo.Box.Bottom + size.Height + 1 < m_overlayView.ActualHeight)
                return new Rect(this.RenderInfo.Box.Left - 0.5 * this.BoundingBox.BorderPen.Thickness,
                    this.RenderInfo.Box.Bottom + 0.5 * this.BoundingBox.BorderPen.Thickness + 1,
                    size.Width,
                    size.Height);
            else
                return new Rect(this.RenderInfo.Box.Left + 0.5 * this.BoundingBox.BorderPen.Thickness + 1,
                    this.RenderInfo.Box.Bottom - 0.5 * this.BoundingBox.BorderPen.Thickness - size.Height - 1,
                    size.Width,
                    size.Height);
        }
    }
}
