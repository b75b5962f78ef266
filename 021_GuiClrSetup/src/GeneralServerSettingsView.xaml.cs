using GuiClr.Client.SetupWindows;
using GuiClr.Res;
using System.Windows;
using System.Windows.Controls;
using GuiClr.App;
using GuiClr.Client;
using System.Security.Cryptography;
using GuiClr.Controls;
using GuiClr.Directory;
using EagleClr;
using Microsoft.Win32;
using Telerik.Windows.Controls.Transitions;

namespace GuiClr.Setup
{
  public partial class GeneralServerSettingsView : UserControl
  {
    /// <summary>
    /// Only loads the XAML; the DisableCloudTalkerCheckbox runs the page's warning command.
    /// </summary>
    public GeneralServerSettingsView()
    {
      InitializeComponent();
    }
  }
}
