/*
 * Container for one entry of an ItemPicker that reports every change of its IsSelected state to
 * the picker passed to its constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
    public class ItemPickerItem  : ContentControl
    {
        /// <summary>
        /// Binds two-way by default, so a binding on IsSelected writes selection changes back to
        /// its source without setting Mode.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(ItemPickerItem), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsSelectedChanged_));

        private ItemPicker m_parent;

        public ItemPickerItem(ItemPicker parent)
            :base()
        {
            m_parent = parent;
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        private static void OnIsSelectedChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ItemPickerItem pickeritem = obj as ItemPickerItem;

            if (pickeritem == null)
                return;

            // Needs the non-null parent given to the constructor; the guard above only filters out
            // objects that are not an ItemPickerItem.
            pickeritem.m_parent.OnItemSelectedChanged(pickeritem);
        }
    }
}
