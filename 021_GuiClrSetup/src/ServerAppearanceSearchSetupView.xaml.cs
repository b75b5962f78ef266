/*
 * WPF user control whose constructor only loads its XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

using GuiClr.Setup;

namespace GuiClr.Setup
{
    public partial class ServerAppearanceSearchSetupView : UserControl
    {
        public ServerAppearanceSearchSetupView()
        {
            InitializeComponent();
        }
    }
}
