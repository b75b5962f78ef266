/*
 * Reserves a 24-byte sequential block, naming only its first 8 bytes.
 */
namespace GuiClr.Client.ScheduleMgmt
{
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	struct ScheduleEditFormNativeImpl
	{
		long m_data;

	}
}
