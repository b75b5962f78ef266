/*
 * Two attached behaviours for controls. MouseDoubleClickCommand runs a command when a control is
 * double-clicked. IgnoreMouseWheel stops a control from acting on the mouse wheel and hands the
 * wheel event to its parent instead. Both subscribe static handlers when the property is set and
 * unsubscribe when it is cleared, and only Control instances are affected.
 */
using System.Windows;
using System.Windows.Input;

namespace GuiClr.Behaviours
{
    public class ControlBehaviours
    {
        public static readonly DependencyProperty MouseDoubleClickCommandProperty = DependencyProperty.RegisterAttached(
            "MouseDoubleClickCommand",
            typeof(ICommand),
            typeof(ControlBehaviours),
            new UIPropertyMetadata(null, OnMouseDoubleClickCommandPropertyChanged_)
        );

        public static ICommand GetMouseDoubleClickCommand(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(MouseDoubleClickCommandProperty);
        }

        public static void SetMouseDoubleClickCommand(DependencyObject obj, ICommand value)
        {
            obj.SetValue(MouseDoubleClickCommandProperty, value);
        }

        static void OnMouseDoubleClickCommandPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (!(obj is System.Windows.Controls.Control ctrl))
                return;

            if (args.NewValue == null)
            {
                ctrl.MouseDoubleClick -= OnControlMouseDoubleClick_;
            }
            else
            {
                // Removing before adding leaves a single subscription when one command replaces
                // another; the handler reads the current command when the double-click arrives.
                ctrl.MouseDoubleClick -= OnControlMouseDoubleClick_;
                ctrl.MouseDoubleClick += OnControlMouseDoubleClick_;
            }
        }

        private static void OnControlMouseDoubleClick_(object sender, System.Windows.Input.MouseEventArgs args)
        {
            if (!(sender is System.Windows.Controls.Control ctrl))
                return;

            var command = GetMouseDoubleClickCommand(ctrl);
            // Runs with a null parameter and no CanExecute check.
            command?.Execute(null);
        }

        public static readonly DependencyProperty IgnoreMouseWheelProperty = DependencyProperty.RegisterAttached(
            "IgnoreMouseWheel",
            typeof(bool),
            typeof(ControlBehaviours),
            new UIPropertyMetadata(false, OnIgnoreMouseWheelChanged_)
        );

        public static bool GetIgnoreMouseWheel(FrameworkElement elem)
        {
            return (bool)elem.GetValue(IgnoreMouseWheelProperty);
        }

        public static void SetIgnoreMouseWheel(FrameworkElement elem, bool value)
        {
            elem.SetValue(IgnoreMouseWheelProperty, value);
        }

        static void OnIgnoreMouseWheelChanged_(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            if (!(depObj is System.Windows.Controls.Control ctrl))
                return;

            var bNewValue = (bool)e.NewValue;
            // Change callbacks fire only when the value actually changes, so true is never
            // subscribed twice.
            if (e.NewValue == null || !bNewValue)
            {
                ctrl.PreviewMouseWheel -= OnPreviewMouseWheel_;
            }
            else
            {
                ctrl.PreviewMouseWheel += OnPreviewMouseWheel_;
            }
        }

        private static void OnPreviewMouseWheel_(object sender, MouseWheelEventArgs e)
        {
            // Handling the preview also marks the paired bubbling MouseWheel as handled, so the
            // control does not react to the wheel itself. The copy raised on the logical Parent
            // lets an enclosing element scroll instead; if Parent is not a UIElement, the wheel
            // input is dropped.
            e.Handled = true;

            var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            eventArg.RoutedEvent = UIElement.MouseWheelEvent;
            eventArg.Source = sender;
            if (((System.Windows.Controls.Control)sender).Parent is UIElement parent)
                parent.RaiseEvent(eventArg);
        }
    }
}
