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
    }
}
