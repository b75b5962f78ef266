/*
 * Code-behind that only loads the key-entry view's XAML.
 */
using System.Windows.Controls;

namespace GuiClr.Setup
{
    public partial class LicensingAddView : UserControl
    {
        public LicensingAddView()
        {
            InitializeComponent();
        }
    }
}
