/*
 * Declares an unsafe handler that receives a discovered-device list as a raw pointer.
 */
namespace GuiClr.Client.ViewControls
{
	using System.Windows.Forms;

	using GuiClrExtLib = GuiClr.Forms;

	using GuiClr.App;
	using GuiClr.Client.SetupWindows;

	unsafe internal delegate void DeviceDiscoveryInfoHandler(
		std.DiscoveredDeviceList2* devices);
}
