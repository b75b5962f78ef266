using System.Windows.Controls;
namespace GuiClr.Search {
    public partial class FacetSearchOptionsDialogView:UserControl {
        public FacetSearchOptionsDialogView() {
            // Loads the XAML layout; without this call the view stays empty.
            InitializeComponent();
        }

        /// <summary>
        /// The search opens its own tab (FacetSearchOptions.SearchCommand), so the dialog closes.
        /// </summary>
        private void OnSearchClick_(object sender, System.Windows.RoutedEventArgs e) {
            var window = System.Windows.Window.GetWindow(this);
            if (window != null)
                window.DialogResult = true;
        }
    }
}
