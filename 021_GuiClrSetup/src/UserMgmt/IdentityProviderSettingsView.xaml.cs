/*
 * Code-behind for the identity provider settings view; its constructor only loads the XAML-defined
 * layout.
 */
using System.Windows;
using System.Windows.Controls;
using GuiClr.Controls;

namespace GuiClr.Setup.UserMgmt
{
    /// <summary>
    /// Interaction logic for IdentityProviderSettingsView.xaml
    /// </summary>
    public partial class IdentityProviderSettingsView : UserControl
    {
        public IdentityProviderSettingsView()
        {
            InitializeComponent();
        }
    }
}
