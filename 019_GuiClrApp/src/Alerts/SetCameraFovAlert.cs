/*
 * Builds the alert shown when setting a camera's field of view fails; with a null or empty
 * deviceName it uses the message covering all cameras, otherwise it names the device.
 */
using System.Windows;
using EagleClr;
using Telerik.Windows.Controls;
using Localization = EagleClr.Localization;

namespace GuiClr.App.Alerts
{
	public class SetCameraFovAlert : MapAlert
	{
		public SetCameraFovAlert(string deviceName, EagleClr.Error error) : base(error)
		{
			Header = Localization.GetString("MapsSetCameraFovFailedAlertHeader");

			var contentString = string.IsNullOrEmpty(deviceName)
				 ? Localization.GetString("MapsSetCameraFovAllFailedAlertContent")
				 : Localization.GetString("MapsSetCameraFovFailedAlertContent") % deviceName;

			Content = contentString + m_contentString;
		}
	}
}
