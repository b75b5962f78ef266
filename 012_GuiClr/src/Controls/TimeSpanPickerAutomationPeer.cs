/*
 * Supplies the UI Automation peer for the time span picker and adds nothing to the default
 * framework element peer.
 */
using System.Windows;
using System.Windows.Automation.Peers;

namespace GuiClr.Controls
{
	// https://msdn.microsoft.com/en-us/library/windows/desktop/ms742460(v=vs.110).aspx
	public class TimeSpanPickerAutomationPeer : FrameworkElementAutomationPeer
	{
		public TimeSpanPickerAutomationPeer(FrameworkElement owner) : base(owner)
		{
		}
	}
}
