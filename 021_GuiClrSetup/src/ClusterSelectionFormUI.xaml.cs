/*
 * Code-behind for a WPF user control that adds no logic beyond loading its markup.
 */
using System.Windows.Controls;
using GuiClr.App;


namespace GuiClr.Setup
{
  public partial class ClusterSelectionFormUI : UserControl
  {
    public ClusterSelectionFormUI()
    {
      InitializeComponent();
    }
  }
}
