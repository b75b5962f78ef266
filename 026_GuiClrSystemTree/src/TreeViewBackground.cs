/*
 * Paints a striped background. Rows are RowHeight pixels high and the full width of the element,
 * alternating between PrimaryColor and SecondaryColor, starting with the primary color at the top.
 * All three values are dependency properties, so they can be bound or styled; the defaults are
 * white, black and 18.
 */
using System.Windows;
using System.Windows.Media;

namespace GuiClr.SystemTree {
    /// <summary>
    /// Custom TreeList Background, drawing alternating row stripes
    /// </summary>
    public class TreeViewBackground : FrameworkElement {
        public static readonly DependencyProperty PrimaryColorProperty =
            DependencyProperty.Register(
                "PrimaryColor",
                typeof(Color),
                typeof(TreeViewBackground),
                new UIPropertyMetadata(Colors.White)
                );

        public Color PrimaryColor {
            get { return (Color)GetValue(PrimaryColorProperty); }
            set { SetValue(PrimaryColorProperty, value); }
        }

        public static readonly DependencyProperty SecondaryColorProperty =
            DependencyProperty.Register(
                "SecondaryColor",
                typeof(Color),
                typeof(TreeViewBackground),
                new UIPropertyMetadata(Colors.Black)
                );

        public Color SecondaryColor {
            get { return (Color)GetValue(SecondaryColorProperty); }
            set { SetValue(SecondaryColorProperty, value); }
        }

        public static readonly DependencyProperty RowHeightProperty =
            DependencyProperty.Register(
                "RowHeight",
                typeof(int),
                typeof(TreeViewBackground),
                new UIPropertyMetadata(18)
                );

        public int RowHeight {
            get { return (int)GetValue(RowHeightProperty); }
            set { SetValue(RowHeightProperty, value); }
        }

        /// <summary>
        /// New brushes are built on every render from the current property values.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext) {
            // load colours
            var primaryColorBrush = new SolidColorBrush(PrimaryColor);
            var secondaryColorBrush = new SolidColorBrush(SecondaryColor);

            int y = 0;
            // draw fill pattern
            bool usePrimary = true;
            // Rows are drawn until one starts at or below ActualHeight, so the last row may run
            // past the bottom edge. For example, a height of 50 with rows of 18 draws rows at 0,
            // 18 and 36 as primary, secondary, primary; the last ends at 54.
            while (y < ActualHeight) {
                drawingContext.DrawRectangle(usePrimary ? primaryColorBrush : secondaryColorBrush, null, new Rect(new Point(0, y), new Point(ActualWidth, (y + RowHeight))));
                y += RowHeight;
                usePrimary = !usePrimary;
            }
        }
    }
}
