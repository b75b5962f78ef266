using System.Windows.Controls;
using GuiClr.App;


namespace GuiClr.Setup
{
  public partial class ClusterMgmtSetupPanelUI : UserControl
  {
    /// <summary>
    /// Loads the XAML only; the panel sets DataContext after constructing it.
    /// </summary>
    public ClusterMgmtSetupPanelUI()
    {
      InitializeComponent();
    }
  }
}
