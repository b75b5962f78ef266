using System.Windows.Controls;

namespace GuiClr.Search
{
    /// <summary>
    /// Interaction logic for EventSearchPanelUI.xaml; EventSearchPanel sets its DataContext.
    /// </summary>
    public partial class EventSearchPanelUI : UserControl
    {
        public EventSearchPanelUI()
        {
            InitializeComponent();
        }
    }
}
