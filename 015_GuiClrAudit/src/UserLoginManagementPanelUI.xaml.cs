/*
 * Code-behind for the panel's XAML view; UserLoginManagementPanel sets its DataContext and returns
 * it as tab content.
 */
using System.Windows;
using System.Windows.Controls;
using GuiClr.App;
using GuiClr.Forms;
using GuiClr.Controls;

namespace GuiClr.Audit
{
    public partial class UserLoginManagementPanelUI : UserControl
    {
        public UserLoginManagementPanelUI()
        {
            InitializeComponent();
        }
    }
}
