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

    /// <summary>
    /// The row picked in the tree becomes the panel's selected object.
    /// </summary>
    private void OnSelectedItemChanged_( object sender, System.Windows.RoutedPropertyChangedEventArgs<object> e )
    {
      var panel = DataContext as ClusterMgmtSetupPanel;
      if ( panel != null )
        panel.SelectedObject = e.NewValue as IClusterMgmtProxy;
    }
  }
}
