using System.Windows;
using System.Windows.Controls;

using GuiClr;
using GuiClr.Conv;
using GuiClr.Res;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for SetupPanelUI.xaml
    /// </summary>
    public partial class SetupPanelUI : UserControl
    {
        /// <summary>
        /// The markup lists the pages; SetupPanel sets DataContext to itself.
        /// </summary>
        public SetupPanelUI()
        {
            InitializeComponent();
        }
    }
}
