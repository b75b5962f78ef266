/*
 * Declares three handler signatures. The first two take raw pointers and need unsafe code, while
 * AuthenticationHandler uses only value parameters.
 */
namespace GuiClr.Client.ViewControls
{
	using System.Windows.Forms;

	using GuiClrExtLib = GuiClr.Forms;

	using GuiClr.App;
	using GuiClr.Client.SetupWindows;

	unsafe internal delegate void DeviceManagerResultHandler(
	uint requestId,
	int error,
	std.DeviceList *devices,
	float progress);

	unsafe internal delegate void EntityInfoHandler(
	boost.NativeRecordLagoon *p0);

	internal delegate void AuthenticationHandler(
	uint authenticated,
	uint corrupted,
	float pctDone);
}
