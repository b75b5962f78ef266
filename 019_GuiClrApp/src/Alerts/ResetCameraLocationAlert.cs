/*
 * Builds the alert shown when resetting camera locations on a building level fails, naming one
 * camera or, when no device name is given, all cameras on that level.
 */
using System.Windows;
using EagleClr;
using Telerik.Windows.Controls;
using Localization = EagleClr.Localization;

namespace GuiClr.App.Alerts
{
	public class ResetCameraLocationAlert : MapAlert
	{
		public ResetCameraLocationAlert(string buildingName, string levelName, string deviceName, EagleClr.Error error) : base(error)
		{
			Header = Localization.GetString("MapsResetCameraLocationFailedAlertHeader");

			// The % chain supplies deviceName, levelName and buildingName in that order; the
			// all-cameras text takes only level and building.
			var contentString = string.IsNullOrEmpty(deviceName)
				 ? Localization.GetString("MapsResetCameraLocationAllFailedAlertContent") % levelName % buildingName
				 : Localization.GetString("MapsResetCameraLocationFailedAlertContent") % deviceName % levelName % buildingName;
			Content = contentString + m_contentString;
		}
	}
}
