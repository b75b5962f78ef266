using System.Windows.Controls;

namespace GuiClr.Search
{
  /// <summary>
  /// Interaction logic for LprSearchPanelUI.xaml
  /// </summary>
  public partial class LprSearchPanelUI : UserControl
  {
    /// <summary>
    /// Holds only the results panel; its data context is set by LprSearchPanel.
    /// </summary>
    public LprSearchPanelUI()
    {
      InitializeComponent();
    }
  }
}
