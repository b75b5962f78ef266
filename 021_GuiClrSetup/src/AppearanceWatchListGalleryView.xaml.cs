/*
 * Keeps the gallery's selected item in view when the virtualizing panel has not generated a
 * container for it.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace GuiClr.Setup
{
    public partial class AppearanceWatchListGalleryView : UserControl
    {

        public AppearanceWatchListGalleryView()
        {
            this.InitializeComponent();
        }

        private void OnSelectionChanged_(object sender, SelectionChangedEventArgs e)
        {
            var control = sender as ListView;
            // Reads the non-public items host field by reflection to reach the panel and its
            // scroll owner.
            var panel = (VirtualizingWrapPanel)typeof(ItemsControl).InvokeMember("_itemsHost", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, control, null);
            double previousScrollableExtent = panel.ScrollOwner.ScrollableHeight;
            if (control.HasItems && control.ItemContainerGenerator.ContainerFromItem(control.SelectedItem) == null)
            {
                //Take the distance based on selected item index
                double extentDistance = (double)previousScrollableExtent * control.Items.IndexOf(control.SelectedItem) / ((control.Items.Count > 1) ? (control.Items.Count - 1) : control.Items.Count);
                // The offset is proportional to the item's index: with 11 items and a scrollable
                // height of 500, index 5 gives 500 * 5 / 10 = 250.
                panel.SetVerticalOffset(extentDistance);
            }
        }

    }
}
