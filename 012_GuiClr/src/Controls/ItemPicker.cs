using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
    /// <summary>
    /// Items control whose items are ItemPickerItems; selecting one clears the others.
    /// </summary>
    public class ItemPicker : ItemsControl
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ItemPickerItem(this);
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is ItemPickerItem;
        }

        internal void OnItemSelectedChanged(ItemPickerItem item)
        {
            if (!item.IsSelected)
                return;

            foreach (object entry in Items)
            {
                var other = ItemContainerGenerator.ContainerFromItem(entry) as ItemPickerItem;
                if (other != null && other != item)
                    other.IsSelected = false;
            }
        }
    }
}
