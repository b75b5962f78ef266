using EagleClr;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Behaviours
{
    /// <summary>
    /// A collection of attached properties that add a severity level to a notification
    /// button as a way of mechanically changing its facade.
    /// </summary>
    public class NotificationButtonBehaviours
    {
        /// <summary>
        /// Represents a collection of attached properties that adjust the Notification button
        /// object's control's severity. This is used to modify the UI aspects of our XAML such
        /// as rendered icons and indicator diamond color.
        /// </summary>
        public static readonly DependencyProperty SeverityProperty =
          DependencyProperty.RegisterAttached("Severity", typeof(Severity),
          typeof(NotificationButtonBehaviours),
          new UIPropertyMetadata(Severity.Information));

        /// <summary>
        /// Represents a collection of attached properties that adjust the Notification button
        /// object's control's display of expansion from the XAML facade. True to show a drop-down
        /// for clear messages button, and vice versa.
        /// </summary>
        public static readonly DependencyProperty ShowExpanderProperty =
          DependencyProperty.RegisterAttached("ShowExpander", typeof(bool),
          typeof(NotificationButtonBehaviours),
          new UIPropertyMetadata(true));

        /// <summary>
        /// Severity is read by the button's template to choose the icon and the indicator colour;
        /// the default is Information.
        /// </summary>
        public static Severity GetSeverity(DependencyObject obj)
        {
            return (Severity)obj.GetValue(SeverityProperty);
        }

        public static void SetSeverity(DependencyObject obj, Severity value)
        {
            obj.SetValue(SeverityProperty, value);
        }

        /// <summary>
        /// Defaults to true, so the drop-down is shown unless it is turned off.
        /// </summary>
        public static bool GetShowExpander(DependencyObject obj)
        {
            return (bool)obj.GetValue(ShowExpanderProperty);
        }

        public static void SetShowExpander(DependencyObject obj, bool value)
        {
            obj.SetValue(ShowExpanderProperty, value);
        }
    };
};
