/*
 * Code-behind for a WPF view that only loads its XAML.
 */
using System.Windows.Controls;

namespace GuiClr.Setup
{
    public partial class LicenseEligibilityView : UserControl
    {
        public LicenseEligibilityView()
        {
            InitializeComponent();
        }
    }
}
