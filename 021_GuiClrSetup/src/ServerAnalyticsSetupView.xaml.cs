/*
 * Code-behind for the server analytics setup view; its constructor only loads the XAML layout.
 */
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Res;
using System.Windows.Controls;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Setup
{
  public partial class ServerAnalyticsSetupView : UserControl
  {
    public ServerAnalyticsSetupView()
    {
      this.InitializeComponent();
    }
  }
}
