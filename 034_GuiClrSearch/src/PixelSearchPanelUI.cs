using System.Windows.Controls;

namespace GuiClr.Search
{
    /// <summary>
    /// Interaction logic for PixelSearchPanelUI.xaml
    /// </summary>
    public partial class PixelSearchPanelUI : UserControl
    {
        /// <summary>
        /// The layout is defined in PixelSearchPanelUI.xaml; the panel sets the DataContext.
        /// </summary>
        public PixelSearchPanelUI()
        {
            InitializeComponent();
        }
    }
}
