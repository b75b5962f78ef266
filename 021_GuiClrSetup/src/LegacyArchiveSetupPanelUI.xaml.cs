/*
 * Code-behind for the backup setup view; the constructor only loads its XAML.
 */
namespace GuiClr.Setup
{
    using System.Windows.Controls;

    public partial class LegacyArchiveSetupPanelUI : UserControl
    {
        public LegacyArchiveSetupPanelUI()
        {
            InitializeComponent();
        }
    }
}
