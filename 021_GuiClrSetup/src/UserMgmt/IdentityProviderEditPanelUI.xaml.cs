/*
 * Code-behind for the identity provider edit panel; its constructor only loads the XAML-defined
 * layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup.UserMgmt
{
    /// <summary>
    /// Interaction logic for IdentityProviderEditPanelUI.xaml
    /// </summary>

    public partial class IdentityProviderEditPanelUI : UserControl
    {
        public IdentityProviderEditPanelUI()
        {
            InitializeComponent();
        }
    }
}
