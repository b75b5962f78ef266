/*
 * Code-behind that only loads the XAML layout of the groups settings view.
 */
using System.Windows.Controls;

namespace GuiClr.Setup.UserMgmt
{
    public partial class GroupsSettingsView : UserControl
    {
        public GroupsSettingsView()
        {
            InitializeComponent();
        }
    }
}
