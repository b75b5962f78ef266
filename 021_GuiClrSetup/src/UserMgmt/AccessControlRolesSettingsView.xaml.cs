/*
 * Code-behind that only loads the XAML layout for the access control roles settings view.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup.UserMgmt
{
    /// <summary>
    /// Interaction logic for AccessControlRolesSettingsView.xaml
    /// </summary>
    public partial class AccessControlRolesSettingsView : UserControl
    {
        public AccessControlRolesSettingsView()
        {
            InitializeComponent();
        }
    }
}
