/*
 * Abstract base for door-link context menus: applies the DropMenuStyle resource on construction
 * and exposes a DeviceGid dependency property, null by default, for derived menus.
 */
using GuiClr.Behaviours;
using GuiClr.ImagePanel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using GuiClr.App;

namespace GuiClr.ImagePanel
{
	public abstract class DoorLinkMenuBase : ContextMenu
	{
		public static readonly DependencyProperty DeviceGidProperty =
			DependencyProperty.Register(nameof(DeviceGid), typeof(DeviceGid), typeof(DoorLinkMenuBase), new PropertyMetadata(null));

		public DeviceGid DeviceGid
		{
			get { return (DeviceGid)GetValue(DeviceGidProperty); }
			set { SetValue(DeviceGidProperty, value); }
		}

		protected DoorLinkMenuBase()
		{
			Style = (Style)FindResource("DropMenuStyle");
		}
	}
}
