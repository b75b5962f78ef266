using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GuiClr.Behaviours
{
    /// <summary>
    /// A plugin that allows grouping of checkable MenuItem objects under
    /// a single UI checkbox element.
    /// </summary>
    public static class MenuItemBehaviours
    {
        /// <summary>
        /// Applies our dependency property to our DataObject object.
        /// </summary>
        public static readonly DependencyProperty GroupNameProperty =
          DependencyProperty.RegisterAttached("GroupName", typeof(string), typeof(ContextMenuBehaviours),
          new UIPropertyMetadata(string.Empty, new PropertyChangedCallback(OnGroupNameChanged_)));

        /// <summary>
        /// Obtains the dependency property referenced by our DataObject object.
        /// </summary>
        public static string GetGroupName(DependencyObject obj)
        {
            return (string)obj.GetValue(GroupNameProperty);
        }

        /// <summary>
        /// Associates the dependency property to our DataObject object.
        /// </summary>
        public static void SetGroupName(DependencyObject obj, string value)
        {
            obj.SetValue(GroupNameProperty, value);
        }

        /// <summary>
        /// OnGroupNameChanged_ is a dependency callback that is executed up on on the group name is created
        /// or changes.
        /// </summary>
        /// <param name="d">Our dependency object we've been passed in.</param>
        /// <param name="e">Our dependency arguments for this object.</param>
        private static void OnGroupNameChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only MenuItems take part in grouping; the property has no effect on other elements.
            MenuItem checkBox = d as MenuItem;
            if (checkBox == null)
            {
                return;
            }

            // 
            // Identify the new value and the old value of this dependency property.
            // 
            string strNewGroupName = e.NewValue as string;
            // Either value may be null when a binding pushes null, so both are read with a cast
            // rather than a ToString call.
            string strOldGroupName = e.OldValue as string;

            // No new group name has been found, so remove it
            if (string.IsNullOrEmpty(strNewGroupName))
            {
                // Clearing the name unhooks the item, so it no longer affects the other items of
                // its group.
                RemoveCheckboxFromGrouping_(checkBox);
                return;
            }

            // The group name has not changed, so there is nothing to do
            if (strNewGroupName == strOldGroupName)
            {
                return;
            }

            // The group name is not empty (been initially set); so let's remove it.
            if (!string.IsNullOrEmpty(strOldGroupName))
            {
                // The old entry and event hooks are removed before re-adding, because
                // Dictionary.Add throws on a key that is already present and the events would
                // otherwise fire twice.
                RemoveCheckboxFromGrouping_(checkBox);
            }

            // Map the checkbox to the item that has been changed
            m_elementToGroupNames.Add(checkBox, e.NewValue.ToString());

            // Hook up the events
            checkBox.Checked += OnMenuItemChecked_;
            // The registry is static and holds strong references, so an item stays alive until its
            // group name is cleared.
            checkBox.Unchecked += OnMenuItemUnchecked_;
        }

        /// <summary>
        /// RemoveCheckboxFromGrouping_ is a helper function that removes an existing grouping group from our MenuItem.
        /// </summary>
        /// <param name="checkBox">Our MenuItem object to remove from our grouping collection.</param>
        private static void RemoveCheckboxFromGrouping_(MenuItem checkBox)
        {
            m_elementToGroupNames.Remove(checkBox);
            checkBox.Checked -= OnMenuItemChecked_;
            checkBox.Unchecked -= OnMenuItemUnchecked_;
        }

        /// <summary>
        /// OnCheckboxChecked_ is a callback that occurs during the checked event. This event is raised when the
        /// MenuItem object is clicked on.
        /// </summary>
        /// <param name="sender">The MenuItem object that raised this event.</param>
        /// <param name="e">Our event arguments that is routing this event.</param>
        private static void OnMenuItemChecked_(object sender, RoutedEventArgs e)
        {
            // OriginalSource is used because a Checked event from a nested item can bubble up to a
            // grouped parent.
            MenuItem is_this_one = e.OriginalSource as MenuItem;
            if (is_this_one == null)
            {
                return;
            }

            // Uncheck every other item of the same group.
            foreach (var i_element in m_elementToGroupNames.Where(i => i.Value == GetGroupName(is_this_one) && !i.Key.Equals(is_this_one)))
            {
                // Setting IsChecked to false raises Unchecked on each sibling, which runs the
                // handler below while this item is already checked.
                i_element.Key.IsChecked = false;
            }
        }

        /// <summary>
        /// OnCheckboxUnchecked_ is a callback that occurs during the unchecked event. This event is raised ONLY
        /// when the MenuItem is checked and the user clicks another checkbox event. This should only be
        /// called once per event.
        /// </summary>
        /// <param name="sender">The MenuItem that raised this event.</param>
        /// <param name="e">Our event arguments that is routing this event.</param>
        private static void OnMenuItemUnchecked_(object sender, RoutedEventArgs e)
        {
            // The indexer throws if the item is no longer registered, so this handler relies on
            // registration and subscription being kept in step.
            MenuItem cb_this_one = sender as MenuItem;
            if (cb_this_one == null)
            {
                return;
            }

            // Look up that our element exists
            string strGroupName = m_elementToGroupNames[cb_this_one];
            if (strGroupName == null)
            {
                return;
            }

            // Is no item of the group left checked?
            if (!m_elementToGroupNames.Where(i => i.Value == strGroupName).
                    Select(i => i.Key).
                    Any(i => i.IsChecked))
            {
                // Keep this item checked so one item of the group stays checked
                cb_this_one.IsChecked = true;
                // Re-checking the item stops the user from unchecking the last checked item of a
                // group; for example, in a group of three, clicking the one checked item leaves it
                // checked.
                return;
            }
        }

        /// A dictionary that maps our MenuItem objects to our string value.
        private static Dictionary<MenuItem, string> m_elementToGroupNames =
          new Dictionary<MenuItem, string>();
    };
};
