/*
 * WPF user control whose only code-behind work is loading its XAML-defined content.
 */
using System.Windows.Controls;

namespace GuiClr.Setup
{
  ///////////////////////////////////////////////////////////////////////////////////////////////

  public partial class ExternalNotificationSetupView : UserControl
  {
    public ExternalNotificationSetupView()
    {
      InitializeComponent();
    }
  }
}
