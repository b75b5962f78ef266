/*
 * Lays children out in one horizontal row, split into three groups by the attached Dock value:
 * near, center and far. Measuring hands out the available width in the order near, far, center, so
 * center children get only what is left. Arranging places the groups left to right as near,
 * center, far and clips whatever overflows. Both passes read each child's group through GetDock,
 * and arranging relies on the DesiredSize set during measuring.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
    public class EdgeDockPanel : Panel
    {
        /// <summary>
        /// Children without a Dock value count as center, and changing the value requests a
        /// re-render.
        /// </summary>
        public static readonly DependencyProperty DockProperty =
            DependencyProperty.RegisterAttached("Dock", typeof(EdgeAlignment), typeof(EdgeDockPanel),
                new FrameworkPropertyMetadata(EdgeAlignment.center, FrameworkPropertyMetadataOptions.AffectsRender));
        public static void SetDock( UIElement element, EdgeAlignment value )
        {
            element.SetValue(DockProperty, value);
        }
        public static EdgeAlignment GetDock( UIElement element )
        {
            return (EdgeAlignment) element.GetValue(DockProperty);
        }

        /// <summary>
        /// The running total in used is shared across calls, so each group sees only the width left
        /// by earlier groups, and once it is used up later children are measured at zero size.
        /// Example: at width 100, near children wanting 60 and 50 are offered 100 and then 40.
        /// </summary>
        private void Measure_( UIElementCollection elements, EdgeAlignment dock, Double height, Double available, ref Double used )
        {
            foreach ( UIElement child in elements )
            {
                if ( GetDock( child ) == dock )
                {
                    if ( used >= available )
                    {
                        child.Measure( new Size( width: 0, height: 0 ) );
                    }
                    else
                    {
                        child.Measure( new Size( width: available - used, height: height ) );
                        used += child.DesiredSize.Width;
                    }
                }
            }
        }
        protected override Size MeasureOverride( Size availableSize )
        {
            var available = availableSize.Width;
            var used = 0.0;
            var children = InternalChildren;
            Measure_( children, dock: EdgeAlignment.near, height: availableSize.Height, available: available, ref used );
            Measure_( children, dock: EdgeAlignment.far, height: availableSize.Height, available: available, ref used );
            Measure_( children, dock: EdgeAlignment.center, height: availableSize.Height, available: available, ref used );
            var desiredHeight = availableSize.Height;
            // With unbounded height the panel reports its tallest child, because a desired size
            // cannot be infinite.
            if ( Double.IsInfinity( desiredHeight ) )
            {
                desiredHeight = 0.0;
                foreach ( UIElement child in children )
                {
                    desiredHeight = Math.Max( val1: desiredHeight, val2: child.DesiredSize.Height );
                }
            }
            // Width is capped at the offered width, so an unbounded offer gives the summed widths.
            return new Size( width: Math.Min( val1: used, val2: availableSize.Width ), height: desiredHeight );
        }

        protected override Size ArrangeOverride( Size finalSize )
        {
            var nearWidth = 0.0;
            var centerWidth = 0.0;
            var farWidth = 0.0;
            var available = finalSize.Width;
            foreach ( UIElement child in InternalChildren )
            {
                switch ( GetDock( child ) )
                {
                case EdgeAlignment.near:
                    nearWidth += child.DesiredSize.Width;
                    break;
                case EdgeAlignment.center:
                    centerWidth += child.DesiredSize.Width;
                    break;
                case EdgeAlignment.far:
                    farWidth += child.DesiredSize.Width;
                    break;
                }
            }

            var nearLeft = 0.0;
            var nearRight = Math.Min( val1: nearWidth, val2: available );
            // Center ends where the far group would begin or where near plus center ends,
            // whichever is smaller, but never left of the end of near. Example: width 100, near
            // 30, center 20, far 40 gives near 0–30, center 30–50, far 50–100; at width 80, center
            // shrinks to 30–40 and far takes 40–80.
            var centerRight = Math.Max( val1: Math.Min( val1: available - farWidth, val2: nearWidth + centerWidth ),
                                        val2: nearRight );
            var farRight = available;
            var centerLeft = nearRight;
            // Far children start right after the center region, not flush right, so any spare
            // width lies after the last far child.
            var farLeft = centerRight;
            var nearTop = 0.0;
            var height = finalSize.Height;
            foreach ( UIElement child in InternalChildren )
            {
                switch ( GetDock( child ) )
                {
                case EdgeAlignment.near:
                    Arrange_( element: child, x: ref nearLeft, max: nearRight, top: nearTop, height: height );
                    break;
                case EdgeAlignment.center:
                    Arrange_( element: child, x: ref centerLeft, max: centerRight, top: nearTop, height: height );
                    break;
                case EdgeAlignment.far:
                    Arrange_( element: child, x: ref farLeft, max: farRight, top: nearTop, height: height );
                    break;
                }
            }

            return new Size( width: Math.Min( val1: nearWidth + centerWidth + farWidth, val2: available ), height: height );
        }

        private void Arrange_( UIElement element, ref Double x, Double max, Double top, Double height )
        {
            // A region that is already full gives later children an empty rectangle at the origin,
            // and when x equals max the child still gets a zero-width slot at x.
            if ( x > max )
            {
                element.Arrange( new Rect( x: 0, y: 0, width: 0, height: 0 ) );
                return;
            }

            var elementWidth = element.DesiredSize.Width;
            // Each child is clipped to the space left in its region and moves the cursor on by the
            // width it actually got.
            elementWidth = Math.Min( val1: elementWidth, val2: max - x );
            element.Arrange( new Rect( x: x, y: top, width: elementWidth, height: height ) );
            x += elementWidth;
        }
    }
}
