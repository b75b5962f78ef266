/*
 * Reserves a 16-byte sequential block with one named 8-byte field.
 */
namespace GuiClr.Client.ScheduleMgmt
{
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	struct ScheduleEditControlNativeImpl
	{
		long m_data;

	}
}
