/*
 * Code-behind for a user control that only loads its XAML-defined layout through
 * InitializeComponent and adds no logic of its own.
 */
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.ImagePanel;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Interaction logic for ClientSettingsSecurityTabPanelUI.xaml
    /// </summary>
    public partial class ClientSettingsSecurityTabPanelUI : UserControl
    {
        public ClientSettingsSecurityTabPanelUI()
        {
            InitializeComponent();
        }
    }
}
