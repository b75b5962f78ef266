/*
 * Code-behind for the users settings view; construction only loads its XAML layout and it has no
 * logic of its own.
 */
using UserMgmt = GuiClr.UserMgmt;
using GuiSetup = GuiClr.Setup.UserMgmt;

using System.Windows.Controls;


namespace GuiClr.Setup.UserMgmt
{
    /// <summary>
    /// Interaction logic for UsersSettingsView.xaml
    /// </summary>
    public partial class UsersSettingsView : UserControl
    {
        public UsersSettingsView()
        {
            InitializeComponent();
        }
    }
}
