using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Search
{
    public partial class SearchBaseView : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML and opens its two popups; the layout lives in the markup.
        /// </summary>
        public SearchBaseView() => InitializeComponent();

        /// <summary>
        /// The button's command (ChangeDevicesCommand) makes the task's DeviceSelectionPopup; the
        /// popup shows it.
        /// </summary>
        private void OnChangeDevicesClick_(object sender, RoutedEventArgs e) => DevicesPopup.IsOpen = true;

        /// <summary>
        /// The button's command (EditTimeCommand) loads the current range into TimeRangePopup.
        /// </summary>
        private void OnEditTimeClick_(object sender, RoutedEventArgs e) => TimeRangePopup.IsOpen = true;
    }
}
