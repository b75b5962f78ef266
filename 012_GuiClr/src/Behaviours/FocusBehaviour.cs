/*
 * Provides a two-way bindable IsFocused attached property tying keyboard focus to a flag. Setting
 * it true calls Focus or, while the element is hidden, waits for IsVisibleChanged and focuses once
 * the element is visible and the flag is still true. GotFocus and LostFocus write true and false
 * back, so a two-way binding follows the real focus state.
 */
using System;
using System.Windows;

namespace GuiClr.Behaviours
{
    public static class FocusBehaviour
    {
        #region Focus
        /// <summary>
        /// bool? with a null default lets the callback treat an old value of null as the first
        /// assignment.
        /// </summary>
        public static readonly DependencyProperty IsFocusedProperty =
           DependencyProperty.RegisterAttached("IsFocused",
           typeof(bool?), typeof(FocusBehaviour),
           new FrameworkPropertyMetadata(IsFocusChanged_)
           { BindsTwoWayByDefault = true }
           );

        public static bool? GetIsFocused(DependencyObject element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            return (bool?)element.GetValue(IsFocusedProperty);
        }

        public static void SetIsFocused(DependencyObject element, bool? value)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            element.SetValue(IsFocusedProperty, value);
        }

        private static void IsFocusChanged_(DependencyObject element,
           DependencyPropertyChangedEventArgs eventArgs)
        {
            FrameworkElement frameworkElement;

            if ((frameworkElement = element as FrameworkElement) == null) { return; }

            // Focus handlers are attached only on the change away from null, so later changes
            // don't stack duplicate handlers.
            if (eventArgs.OldValue == null)
            {
                frameworkElement.GotFocus += GotFocus_;
                frameworkElement.LostFocus += LostFocus_;
            }

            if (!(frameworkElement.IsVisible))
            {
                // Focus does not take effect on a hidden element, so it is retried in
                // IsVisibleChanged_.
                frameworkElement.IsVisibleChanged += IsVisibleChanged_;
            }

            if ((bool)(eventArgs.NewValue))
            {
                frameworkElement.Focus(); //Important
            }
        }

        private static void GotFocus_(object sender, RoutedEventArgs eventArgs)
        {
            FrameworkElement frameworkElement;

            if ((frameworkElement = sender as FrameworkElement) == null) {return;}

            // Writing through SetValue re-enters IsFocusChanged_, which calls Focus again on an
            // element that already has it.
            frameworkElement.SetValue(IsFocusedProperty, true);
        }

        private static void LostFocus_(object sender, RoutedEventArgs eventArgs)
        {
            FrameworkElement frameworkElement;

            if ((frameworkElement = sender as FrameworkElement) == null) { return; }

            frameworkElement.SetValue(IsFocusedProperty, false);
        }

        private static void IsVisibleChanged_(object sender,
           DependencyPropertyChangedEventArgs eventArgs)
        {
            FrameworkElement frameworkElement;

            if ((frameworkElement = sender as FrameworkElement) == null) { return; }

            if (frameworkElement.IsVisible &&
                (bool)(frameworkElement.GetValue(IsFocusedProperty)))
            {
                // The visibility handler unsubscribes only after it has focused; visibility
                // changes while the flag is false leave it attached.
                frameworkElement.IsVisibleChanged -= IsVisibleChanged_;
                frameworkElement.Focus(); //Important
            }
        }
        #endregion
    }

}
