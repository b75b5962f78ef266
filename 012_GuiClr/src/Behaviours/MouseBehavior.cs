/*
 * Turns mouse events into command calls from XAML. Each of three attached ICommand properties,
 * when set on a UIElement, hooks a shared static handler to one mouse event. That handler reads
 * the element's current property value when the event fires and executes it with the element
 * itself as the parameter. Targets that are not UIElements are ignored, and CanExecute is not
 * consulted before executing.
 */
using System.Windows;
using System.Windows.Input;

namespace GuiClr.Behaviours
{
    public static class MouseBehavior
    {
        #region MouseEnter

        public static readonly DependencyProperty MouseEnterProperty =
            DependencyProperty.RegisterAttached("MouseEnter", typeof (ICommand), typeof (MouseBehavior),
                                                new UIPropertyMetadata(null, MouseEnterChanged_));

        public static ICommand GetMouseEnter(DependencyObject obj)
        {
            return (ICommand) obj.GetValue(MouseEnterProperty);
        }

        public static void SetMouseEnter(DependencyObject obj, ICommand value)
        {
            obj.SetValue(MouseEnterProperty, value);
        }

        static void MouseEnterChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var element = obj as UIElement;
            if (element != null)
            {
                // Removing before adding leaves one subscription per element however often the
                // property is set. Because the handler reads the value on each event, a later
                // change of command needs no new subscription, and a null value leaves the handler
                // attached but doing nothing.
                element.MouseEnter -= MouseEnter_;
                element.MouseEnter += MouseEnter_;
            }
        }

        static void MouseEnter_(object sender, MouseEventArgs e)
        {
            var element = sender as UIElement;
            // sender is the element whose handler fired, so the command comes from that element's
            // own attached value.
            if (element != null)
                GetMouseEnter(element)?.Execute(element);
        }
        #endregion

        #region MouseLeave

        public static readonly DependencyProperty MouseLeaveProperty =
            DependencyProperty.RegisterAttached("MouseLeave", typeof (ICommand), typeof (MouseBehavior),
                                                new UIPropertyMetadata(null, MouseLeaveChanged_));

        public static ICommand GetMouseLeave(DependencyObject obj)
        {
            return (ICommand) obj.GetValue(MouseLeaveProperty);
        }

        public static void SetMouseLeave(DependencyObject obj, ICommand value)
        {
            obj.SetValue(MouseLeaveProperty, value);
        }

        private static void MouseLeaveChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var element = obj as UIElement;
            if (element != null)
            {
                // Same single-subscription pattern as for MouseEnter.
                element.MouseLeave -= MouseLeave_;
                element.MouseLeave += MouseLeave_;
            }
        }

        private static void MouseLeave_(object sender, MouseEventArgs e)
        {
            var element = sender as UIElement;
            if (element != null)
                GetMouseLeave(element)?.Execute(element);
        }

        #endregion

        #region MouseDoubleClick

        public static readonly DependencyProperty DoubleClickProperty =
            DependencyProperty.RegisterAttached("DoubleClick", typeof (ICommand), typeof (MouseBehavior),
                                                new UIPropertyMetadata(null, DoubleClickChanged_));

        public static ICommand GetDoubleClick(DependencyObject obj)
        {
            return (ICommand) obj.GetValue(DoubleClickProperty);
        }

        public static void SetDoubleClick(DependencyObject obj, ICommand value)
        {
            obj.SetValue(DoubleClickProperty, value);
        }

        static void DoubleClickChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var element = obj as UIElement;
            if (element != null)
            {
                // A double click is detected on MouseLeftButtonDown rather than on a separate
                // event, using the click count WPF reports.
                element.MouseLeftButtonDown -= DoubleClicked_;
                element.MouseLeftButtonDown += DoubleClicked_;
            }
        }

        static void DoubleClicked_(object sender, MouseButtonEventArgs e)
        {
            // ClickCount is 2 on the second press of a quick sequence and 3 on the third, so a
            // triple click executes the command twice, once at 2 and once at 3.
            if (e.ClickCount >= 2)
            {
                var element = sender as UIElement;
                if (element != null)
                    GetDoubleClick(element)?.Execute(element);
            }
        }
        #endregion
    }
}
