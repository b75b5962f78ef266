using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// Stacks the image panel's layers (video, PTZ, overlays) on top of each other, each one
    /// given the panel's whole area.
    /// </summary>
    public class FitToBoundsPanel : Panel
    {
        protected override Size MeasureOverride(Size availableSize)
        {
            var desired = new Size();
            foreach (UIElement child in InternalChildren)
            {
                child.Measure(availableSize);
                desired.Width = System.Math.Max(desired.Width, child.DesiredSize.Width);
                desired.Height = System.Math.Max(desired.Height, child.DesiredSize.Height);
            }
            return new Size(double.IsInfinity(availableSize.Width) ? desired.Width : availableSize.Width,
                            double.IsInfinity(availableSize.Height) ? desired.Height : availableSize.Height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            foreach (UIElement child in InternalChildren)
                child.Arrange(new Rect(finalSize));
            return finalSize;
        }
    }
}
