/*
 * Code-behind for the user control that only loads its XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows.Controls;
using GuiClr.Controls;
namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for DeviceReplacementPropsFormUI.xaml
    /// </summary>
    public partial class DeviceReplacementPropsFormUI : UserControl
    {
        public DeviceReplacementPropsFormUI()
        {
            InitializeComponent();
        }
    }
}
