/*
 * Code-behind for the privacy setup view; it only loads its XAML.
 */
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for PrivacySetupView.xaml
    /// </summary>
    public partial class PrivacySetupView : UserControl
    {
        public PrivacySetupView()
        {
            InitializeComponent();
        }
    }
}
