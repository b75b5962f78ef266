/*
 * Code-behind that only loads the XAML layout for the group edit panel.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup.UserMgmt
{
    /// <summary>
    /// Interaction logic for GroupEditPanelUI.xaml
    /// </summary>
    public partial class GroupEditPanelUI : UserControl
    {
        public GroupEditPanelUI()
        {
            InitializeComponent();
        }
    }
}
