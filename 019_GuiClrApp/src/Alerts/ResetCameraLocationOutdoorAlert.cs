/*
 * Builds the alert shown when resetting an outdoor camera location fails; a null or empty
 * deviceName selects the message for all outdoor cameras, otherwise the device name fills the
 * message.
 */
using System.Windows;
using EagleClr;
using Telerik.Windows.Controls;
using Localization = EagleClr.Localization;

namespace GuiClr.App.Alerts
{
	public class ResetCameraLocationOutdoorAlert : MapAlert
	{
		public ResetCameraLocationOutdoorAlert(string deviceName, EagleClr.Error error) : base(error)
		{
			Header = Localization.GetString("MapsResetCameraLocationFailedAlertHeader");
			var contentString = string.IsNullOrEmpty(deviceName)
				 ? Localization.GetString("MapsResetCameraLocationOutsideAllFailedAlertContent")
				 : Localization.GetString("MapsResetCameraLocationOutsideFailedAlertContent") % deviceName;
			Content = contentString + m_contentString;
		}
	}
}
