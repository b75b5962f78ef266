using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
    public class AutoResizingGridViewColumn : GridViewColumn
    {
        //------------------------------------------------------------------
        #region Properties

        public double Width
        {
            // This Width hides GridViewColumn.Width. It stores the preferred width, and NaN means
            // auto-size.
            get => (double)GetValue(WidthProperty);
            set => SetValue(WidthProperty, value);
        }

        /// <summary>
        /// Recalculate the width using the set width (preferred width)
        /// </summary>
        public void RecalculateWidth()
        {
            RecalculateWidth(Width);
        }

        /// <summary>
        /// Recalculate the width using the new width given (preferred width)
        /// </summary>
        /// <param name="newWidth">The new width of the GridViewColumn</param>
        public void RecalculateWidth(double newWidth)
        {
            // If the width is NaN then we auto-size to the column header
            if (double.IsNaN(newWidth))
            { 
                // Setting the base width to a concrete value before NaN guarantees a real change,
                // so the column auto-sizes again even if it was already NaN.
                base.Width = ActualWidth;
            }

            base.Width = newWidth;
        }

        new public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register("Width", typeof(double), typeof(AutoResizingGridViewColumn),
                new UIPropertyMetadata(double.NaN, null, OnPropertyCoerced_));

        #endregion // Properties

        //------------------------------------------------------------------
        #region Implementation

        private static object OnPropertyCoerced_(DependencyObject obj, object value)
        {
            AutoResizingGridViewColumn column;
            if ((column = obj as AutoResizingGridViewColumn) != null)
            {
                // The coerce callback acts as the hook that pushes each set value into the base
                // width. The value itself is returned unchanged.
                column.RecalculateWidth((double)value);
            }

            return value;
        }

        #endregion // Implementation
    }
}
