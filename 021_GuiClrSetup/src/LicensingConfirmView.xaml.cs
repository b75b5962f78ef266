/*
 * Code-behind that only loads the confirmation view's XAML.
 */
using System.Windows.Controls;

namespace GuiClr.Setup
{
    public partial class LicensingConfirmView : UserControl
    {
        public LicensingConfirmView()
        {
            InitializeComponent();
        }
    }
}
