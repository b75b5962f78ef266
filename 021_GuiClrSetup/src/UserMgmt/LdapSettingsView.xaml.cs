/*
 * Code-behind for the LDAP settings user control; its constructor only loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup.UserMgmt
{
    /// <summary>
    /// Interaction logic for LdapSettingsView.xaml
    /// </summary>
    public partial class LdapSettingsView : UserControl
    {
        public LdapSettingsView()
        {
            InitializeComponent();
        }
    }
}
