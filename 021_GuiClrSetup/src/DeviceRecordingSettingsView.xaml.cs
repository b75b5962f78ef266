/*
 * Code-behind for the recording settings view; it only loads its XAML components.
 */
using System.Windows.Controls;

namespace GuiClr.Setup
{
  public partial class DeviceRecordingSettingsView : UserControl
  {
    public DeviceRecordingSettingsView()
    {
      InitializeComponent();
    }
  }
}
