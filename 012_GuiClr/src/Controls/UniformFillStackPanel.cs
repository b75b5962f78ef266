/*
 * Panel that splits its length along Orientation into equal slots, one per child that is not
 * Collapsed. MeasureOverride offers each child its share and reports the widest cross size plus
 * the summed desired lengths; ArrangeOverride places the visible children in consecutive slots
 * that exactly fill the final size.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using GuiClr.Utils;

namespace GuiClr.Controls
{
    /// <summary>
    /// Stack panel that divides its space evenly amongst its children
    /// </summary>
    public class UniformFillStackPanel : XYAxisOrientedPanel
    {
        protected override Size MeasureOverride(Size availableSize)
        {
            uint childCount = 0;
            foreach (object child in InternalChildren)
            {
                if (((UIElement)child).Visibility != Visibility.Collapsed)
                {
                    ++childCount;
                }
            }

            Size returnSize = new Size();

            if (Orientation == Orientation.Vertical)
            {
                // With no visible children the full height is offered. Example: height 300 and 3
                // visible children gives each child 100, and Collapsed children are measured at
                // that size too.
                double uniformHeight = childCount == 0 ? availableSize.Height : availableSize.Height / childCount;
                foreach (UIElement child in InternalChildren)
                {
                    child.Measure(new Size(availableSize.Width, uniformHeight));
                    returnSize.Width = Math.Max(child.DesiredSize.Width, returnSize.Width);
                    returnSize.Height += child.DesiredSize.Height;
                }
            }
            else // Horizontal
            {
                double uniformWidth = childCount == 0 ? availableSize.Width : availableSize.Width / childCount;
                foreach(UIElement child in InternalChildren)
                {
                    child.Measure(new Size(uniformWidth, availableSize.Height));
                    returnSize.Height = Math.Max(child.DesiredSize.Height, returnSize.Height);
                    returnSize.Width += child.DesiredSize.Width;
                }
            }

            return returnSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            bool useLayoutRounding = this.UseLayoutRounding;
            uint childCount = 0;
            foreach (object child in InternalChildren)
            {
                if (((UIElement)child).Visibility != Visibility.Collapsed)
                {
                    ++childCount;
                }
            }

            double lengthAvailable = Orientation == Orientation.Vertical ? finalSize.Height : finalSize.Width;
            uint visibleIndex = 0;
            for (int i = 0; i < InternalChildren.Count; ++i)
            {
                // Collapsed children are not arranged; because they are skipped, childCount is at
                // least 1 whenever the division below runs.
                if (InternalChildren[i].Visibility == Visibility.Collapsed)
                {
                    continue;
                }

                // Slot edges come from cumulative fractions so rounding never accumulates: 100
                // pixels over 3 children gives edges 0, 33.3, 66.7, 100, rounded to 0, 33, 67,
                // 100, so slots of 33, 34 and 33 still sum to 100.
                double newStart = (lengthAvailable * visibleIndex) / childCount;
                double newEnd = (lengthAvailable * (visibleIndex + 1)) / childCount;
                ++visibleIndex;
                if (useLayoutRounding)
                {
                    newStart = Math.Round(newStart);
                    newEnd = Math.Round(newEnd);
                }

                if (Orientation == Orientation.Vertical)
                {
                    InternalChildren[i].Arrange(new Rect(0, newStart, finalSize.Width, newEnd - newStart));
                }
                else
                {
                    InternalChildren[i].Arrange(new Rect(newStart, 0, newEnd - newStart, finalSize.Height));
                }
            }

            // Returns the whole final size whatever the children ended up using.
            return finalSize;
        }
    }
}
