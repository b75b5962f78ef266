/*
 * Code-behind for the network settings view; it only loads its XAML.
 */
using System.Windows.Controls;
using System.Windows.Markup;

namespace GuiClr.Setup
{ 
	public partial class DeviceNetworkSettingsView : UserControl
	{
		public DeviceNetworkSettingsView()
		{
			InitializeComponent();
		}
	}
}
