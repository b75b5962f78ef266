using System.Windows.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// The face watch lists' setup tab, bound to the watch-list panel it frames.
    /// </summary>
    public partial class AppearanceWatchListSetupPanelView : UserControl
    {
        public AppearanceWatchListSetupPanelView()
        {
            InitializeComponent();
        }
    }
}
