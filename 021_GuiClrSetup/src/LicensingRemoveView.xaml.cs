/*
 * Code-behind that only loads the XAML layout for the license removal view.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for LicensingRemoveView.xaml
    /// </summary>
    public partial class LicensingRemoveView : UserControl
    {
        public LicensingRemoveView()
        {
            InitializeComponent();
        }
    }
}
