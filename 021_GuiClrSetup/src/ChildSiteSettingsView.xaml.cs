/*
 * Code-behind for a WPF user control defined in XAML; its constructor only loads that markup
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;


using GuiClr.App;
using GuiClr.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for ChildSiteSettingsView.xaml
    /// </summary>
    public partial class ChildSiteSettingsView : UserControl
    {
        public ChildSiteSettingsView()
        {
            this.InitializeComponent();
        }
    }
}
