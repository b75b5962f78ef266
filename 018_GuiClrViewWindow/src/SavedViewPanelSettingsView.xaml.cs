using System.Windows.Controls;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// The save-view dialog's content, shown for a SavedViewPanelSettings.
    /// </summary>
    public partial class SavedViewPanelSettingsView : UserControl
    {
        public SavedViewPanelSettingsView()
        {
            InitializeComponent();
        }
    }
}
