using System.Windows.Controls;

namespace GuiClr.ViewWindow
{
  /// <summary>
  /// Interaction logic for ExportNoteView.xaml
  /// </summary>
  public partial class ExportNoteView : UserControl
  {
    /// <summary>
    /// Only loads the XAML; this view has no code-behind logic.
    /// </summary>
    public ExportNoteView()
    {
      InitializeComponent();
    }
  }
}
