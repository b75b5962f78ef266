using System.Windows.Controls;

namespace GuiClr.ViewWindow
{
  /// <summary>
  /// Interaction logic for EmailAddressView.xaml
  /// </summary>
  public partial class EmailAddressView : UserControl
  {
    /// <summary>
    /// The bindings expect an EmailAddress object as DataContext.
    /// </summary>
    public EmailAddressView()
    {
      InitializeComponent();
    }
  }
}
