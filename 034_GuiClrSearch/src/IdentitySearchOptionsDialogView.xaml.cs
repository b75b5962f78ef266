using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using GuiClr.App;

namespace GuiClr.Search
{
    public partial class IdentitySearchOptionsDialogView : UserControl
    {
        /// <summary>
        /// Code-behind only; the dialog's content and bindings come from the XAML.
        /// </summary>
        public IdentitySearchOptionsDialogView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The search opens its own tab (IdentitySearchOptions.SearchCommand), so the dialog closes.
        /// </summary>
        private void OnSearchClick_(object sender, RoutedEventArgs e)
        {
            var window = Window.GetWindow(this);
            if (window != null)
                window.DialogResult = true;
        }
    }
}
