using System;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.SetupWindows
{
	/// <summary>
	/// The half of the week-defaults grid that SchedulerForm and Construct_ call and no file held:
	/// the constructor over the page's scheduler view control, and the two change handlers, both of
	/// which re-lay the grid out (a new server list or schedule changes the rows it shows).
	/// </summary>
	public partial class DeviceWeekTemplates
	{
		public DeviceWeekTemplates(ViewControls.SchedulerVC pSchedulerVC)
		{
			m_pSchedulerVC = pSchedulerVC;
			m_pSystemVC = new NativeHandles.ClientSystemHandle();
			m_pNativeImpl = new NativeHandles.DeviceWeekTemplatesHandle();
			m_hilightDay = -1;
			Construct_();
		}

		private unsafe void OnNewServerList_(std.iz* servers)
		{
			DoLayout_();
		}

		private void OnScheduleChanged_()
		{
			DoLayout_();
		}
	}
}
