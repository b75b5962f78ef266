namespace GuiClr.Controls
{
    using System.Windows;
    using System.Windows.Input;

    public class WindowLogicService : IWindowLogicService
    {
        /// <summary>
        /// Bounds are inclusive, so a 100-wide element contains X from 0 through 100.
        /// </summary>
        public bool Contains(FrameworkElement frameworkElement, MouseEventArgs mouseEventArgs)
        {
            // Get the current mouse position, relative to the given element
            var mousePosition = mouseEventArgs.GetPosition(frameworkElement);

            // For "contains" to fire, make sure the mouse position is within the bounds
            // of the element, in local space.
            var result = mousePosition.X >= 0 &&
                         mousePosition.Y >= 0 &&
                         mousePosition.X <= frameworkElement.ActualWidth &&
                         mousePosition.Y <= frameworkElement.ActualHeight;

            return result;
        }

        public bool DoubleClick(MouseButtonEventArgs mouseButtonEventArgs)
        {
            // Exactly 2: a third click in a row reports 3 and does not count.
            return mouseButtonEventArgs.ClickCount == 2;
        }

        public Point GetPosition(FrameworkElement frameworkElement, MouseEventArgs mouseEventArgs)
        {
            return mouseEventArgs.GetPosition(frameworkElement);
        }
    }
}
