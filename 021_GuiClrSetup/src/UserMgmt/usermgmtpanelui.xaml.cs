/*
 * Code-behind for the user management panel view; its constructor only loads the XAML-defined
 * content.
 */
using System.Windows;
using System.Windows.Controls;
using GuiClr.App;

namespace GuiClr.Setup.UserMgmt
{
    /// <summary>
    /// Interaction logic for UserMgmtPanelUI.xaml
    /// </summary>
    public partial class UserMgmtPanelUI : UserControl
    {
        public UserMgmtPanelUI()
        {
            this.InitializeComponent();
        }
    }
}
