/*
 * Code-behind that only loads the XAML layout for the inactive-license view.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for LicensingInactiveView.xaml
    /// </summary>
    public partial class LicensingInactiveView : UserControl
    {
        public LicensingInactiveView()
        {
            InitializeComponent();
        }
    }
}
