/*
 * Describes menus as plain data. A group holds a sequence of item definitions, and each item holds
 * its text, a callback, and selected and enabled flags, all fixed once constructed.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace GuiClr.Controls
{
    public class MenuGroupDefinition
    {
        public MenuGroupDefinition()
        {
            // The parameterless form gives an empty sequence rather than null, so callers can
            // enumerate it without a check.
            MenuItems = Enumerable.Empty<MenuItemDefinition>();
        }

        public MenuGroupDefinition(params MenuItemDefinition[] menuItems)
        {
            // An explicit null array throws. Calling with no arguments passes an empty array,
            // which is accepted.
            MenuItems = menuItems ?? throw new ArgumentNullException("menuItems");
        }

        public IEnumerable<MenuItemDefinition> MenuItems { get; private set; }
    }

    public class MenuItemDefinition
    {
        private MenuItemDefinition() { }

        public MenuItemDefinition(string text, VoidHandler action, bool selected = false, bool isEnabled = true)
        {
            Selected = selected;
            Text = text;
            Action = action;
            IsEnabled = isEnabled;
        }

        public bool Selected { get; }

        public string Text { get; }

        public VoidHandler Action { get; }

        public bool IsEnabled { get; }
    }
}
