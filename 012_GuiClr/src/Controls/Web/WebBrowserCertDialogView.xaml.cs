/*
 * Code-behind for the certificate dialog's XAML view, which only loads the markup through
 * InitializeComponent.
 */
namespace GuiClr.Controls.Web
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for WebBrowserCertDialogView.xaml
    /// </summary>
    public partial class WebBrowserCertDialogView : UserControl
    {
        public WebBrowserCertDialogView()
        {
            InitializeComponent();
        }
    }
}
