/*
 * Code-behind that only loads the XAML layout for the license setup view.
 */
using System.Windows;
using System.Windows.Controls;
using GuiClr.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for LicensingSetupView.xaml
    /// </summary>
    public partial class LicensingSetupView : UserControl
    {
        public LicensingSetupView()
        {
            InitializeComponent();
        }
    }
}
