/*
 * Declares attached properties that let XAML give any UIElement an ICommand for its mouse-up,
 * right-button-down and mouse-move routed events, plus a plain boolean HilightContent flag.
 * EventBehaviourFactory builds each of the three command properties from the routed event, a
 * property name and this owner type. The static Get/Set pairs are the accessors XAML uses to set
 * and read these attached values.
 */
using System.Windows;
using System.Windows.Input;

namespace GuiClr.Behaviours
{
    public class UIElementBehaviours
    {
        #region Dependency Properties

         /// <summary>
         /// Each name passed here must match the suffix of its Get/Set accessors below, because
         /// XAML finds an attached property's static accessors by that name.
         /// </summary>
         public static readonly DependencyProperty MouseUpCommandProperty = EventBehaviourFactory.CreateCommandExecutionEventBehaviour(UIElement.MouseUpEvent, "MouseUpCommand", typeof(UIElementBehaviours));
         public static readonly DependencyProperty MouseRightButtonDownCommandProperty = EventBehaviourFactory.CreateCommandExecutionEventBehaviour(UIElement.MouseRightButtonDownEvent, "MouseRightButtonDownCommand", typeof(UIElementBehaviours));
         public static readonly DependencyProperty MouseMoveCommandProperty = EventBehaviourFactory.CreateCommandExecutionEventBehaviour(UIElement.MouseMoveEvent, "MouseMoveCommand", typeof(UIElementBehaviours));

        /// <summary>
        /// Defaults to false and has no change callback, so setting it only stores the value for
        /// whatever reads it.
        /// </summary>
        public static readonly DependencyProperty HilightContentProperty = DependencyProperty.RegisterAttached("HilightContent", typeof(bool), typeof(UIElementBehaviours), new FrameworkPropertyMetadata(false));

        #endregion

        #region Methods

        public static void SetMouseUpCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(MouseUpCommandProperty, value);
        }
        public static ICommand GetMouseUpCommand(DependencyObject o)
        {
            // The "as" cast yields null when no command has been set on the element.
            return o.GetValue(MouseUpCommandProperty) as ICommand;
        }
        public static void SetMouseRightButtonDownCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(MouseRightButtonDownCommandProperty, value);
        }
        public static ICommand GetMouseRightButtonDownCommand(DependencyObject o)
        {
            return o.GetValue(MouseRightButtonDownCommandProperty) as ICommand;
        }
        public static void SetMouseMoveCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(MouseMoveCommandProperty, value);
        }
        public static ICommand GetMouseMoveCommand(DependencyObject o)
        {
            return o.GetValue(MouseMoveCommandProperty) as ICommand;
        }

        public static void SetHilightContent(DependencyObject o, bool value)
        {
            o.SetValue(HilightContentProperty, value);
        }
        public static bool GetHilightContent(DependencyObject o)
        {
            return (bool)o.GetValue(HilightContentProperty);
        }

        #endregion
    }
}
