/*
 * Builds the alert shown when setting an outdoor camera location fails; a null or empty deviceName
 * selects the all-outdoor-cameras message, otherwise the device name fills it.
 */
using System.Windows;
using EagleClr;
using Telerik.Windows.Controls;
using Localization = EagleClr.Localization;

namespace GuiClr.App.Alerts
{
	public class SetCameraLocationOutdoorAlert : MapAlert
	{
		public SetCameraLocationOutdoorAlert(string deviceName, EagleClr.Error error) : base(error)
		{
			Header = Localization.GetString("MapsSetCameraLocationFailedAlertHeader");
			var contentString = string.IsNullOrEmpty(deviceName)
				 ? Localization.GetString("MapsSetCameraLocationOutsideAllFailedAlertContent")
				 : Localization.GetString("MapsSetCameraLocationOutsideFailedAlertContent") % deviceName;
			Content = contentString + m_contentString;
		}
	}
}
