namespace GuiClr.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Provide a simple vertical/horizontal arrangement of child elements
    /// </summary>
    public class StackPanel : XYAxisOrientedPanel 
    {
        /// <summary>
        /// Identifies the WPF ItemSpacing dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemSpacingProperty = DependencyProperty.Register(
            "ItemSpacing", typeof(double), typeof(StackPanel), new FrameworkPropertyMetadata(
                0.0, FrameworkPropertyMetadataOptions.AffectsMeasure));

        /// <summary>
        /// Gets or sets the ItemSpacing property. This dependency property
        /// indicates the amount of space to set between items in this StackPanel.
        /// </summary>
        public double ItemSpacing
        {
            get { return ( double )GetValue( ItemSpacingProperty ); }
            set { SetValue( ItemSpacingProperty, value ); }
        }

        #region Override

        /// <summary>
        /// Measures the desired size for the StackPanel.
        /// </summary>
        /// <param name="availableSize">
        /// The available size that parent can give to the child. This is
        /// soft constraint.
        /// </param>
        /// <returns>The desired size of the StackPanel.</returns>
        protected override Size MeasureOverride(Size availableSize)
        {
            Size stackDesiredSize = new Size();

            // for orientation Vertical we have an infinitive size in vertical orientation and vice versa
            Size layoutAvailableSize = availableSize;
            var isVertical = Orientation == Orientation.Vertical;

            if (isVertical)
            {
                // The stacking axis is unbounded so each child reports its full natural length
                // instead of being squeezed.
                layoutAvailableSize.Height = Double.PositiveInfinity;
            }
            else
            {
                layoutAvailableSize.Width = Double.PositiveInfinity;
            }

            int visibleCount = 0;
            foreach (UIElement child in InternalChildren)
            {
                // Measure the child.
                child.Measure(layoutAvailableSize);

                if (child.Visibility != Visibility.Collapsed)
                {
                    ++visibleCount;

                    Size childDesiredSize = child.DesiredSize;              

                    if (isVertical)
                    {
                        stackDesiredSize.Height += childDesiredSize.Height;
                        stackDesiredSize.Width = Math.Max(stackDesiredSize.Width, childDesiredSize.Width);
                    }
                    else
                    {
                        stackDesiredSize.Width += childDesiredSize.Width;
                        stackDesiredSize.Height = Math.Max(stackDesiredSize.Height, childDesiredSize.Height);
                    }
                }
            }

            // Gaps fall only between visible items: three visible items with spacing 5 add 10, not
            // 15.
            if (ItemSpacing > 0.0 && visibleCount > 0)
            {
                if (isVertical)
                    stackDesiredSize.Height += ItemSpacing * (visibleCount - 1);
                else
                    stackDesiredSize.Width += ItemSpacing * (visibleCount - 1);
            }

            return stackDesiredSize;
        }

        /// <summary>
        /// Arranges the content of a StackPanel element. 
        /// </summary>
        /// <param name="finalSize">The size that this StackPanel should use to arrange its child elements.</param>
        /// <returns>The actual size that is used after the element is arranged in layout.</returns>
        protected override Size ArrangeOverride(Size finalSize)
        {
            var isVertical = Orientation == Orientation.Vertical;

            double itemSpacing = ItemSpacing;

            double offset = 0;
            foreach (UIElement child in InternalChildren)
            {
                if (child.Visibility != Visibility.Collapsed)
                {
                    Size childDesiredSize = child.DesiredSize;

                    if (isVertical)
                    {
                        // Children are at least as wide as the panel across the stacking axis, but
                        // keep their own desired length along it.
                        Rect childRect = new Rect(0.0, offset,
                            Math.Max(finalSize.Width, childDesiredSize.Width),
                            childDesiredSize.Height);

                        child.Arrange(childRect);
                        offset += childDesiredSize.Height;
                    }
                    else
                    {
                        Rect childRect = new Rect(offset, 0, childDesiredSize.Width, Math.Max(finalSize.Height, childDesiredSize.Height));

                        child.Arrange(childRect);
                        offset += childDesiredSize.Width;
                    }

                    // Spacing is added after every visible child, so the last gap goes past the
                    // end; it is never counted in the measured size.
                    offset += itemSpacing;
                }
            }

            // The full final size is always claimed, whatever the children used.
            return finalSize;
        }

        #endregion
    }

}
