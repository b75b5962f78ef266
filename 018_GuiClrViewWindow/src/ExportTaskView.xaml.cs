/*
 * Code-behind for the export task view; its constructor only loads the layout defined in XAML.
 */
using GuiClr.ImagePanel;
using System.Windows.Controls;

namespace GuiClr.ViewWindow
{
  /**
   * <summary>Interaction logic for ExportTaskView.xaml.</summary>
   */
  public partial class ExportTaskView : UserControl
  {
    public ExportTaskView()
    {
      InitializeComponent();
    }
  }

}
