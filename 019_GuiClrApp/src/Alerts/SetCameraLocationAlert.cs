/*
 * Builds the alert shown when setting camera locations on a building level fails, naming one
 * camera, or all cameras on the level when no device name is given.
 */
using System.Windows;
using EagleClr;
using Telerik.Windows.Controls;
using Localization = EagleClr.Localization;

namespace GuiClr.App.Alerts
{
	public class SetCameraLocationAlert : MapAlert
	{
		public SetCameraLocationAlert(string buildingName, string levelName, string deviceName, EagleClr.Error error) : base(error)
		{
			Header = Localization.GetString("MapsSetCameraLocationFailedAlertHeader");

			// The % chain supplies deviceName, levelName and buildingName in that order; the
			// all-cameras text takes only level and building.
			var contentString = string.IsNullOrEmpty(deviceName)
				 ? Localization.GetString("MapsSetCameraLocationAllFailedAlertContent") % levelName % buildingName
				 : Localization.GetString("MapsSetCameraLocationFailedAlertContent") % deviceName % levelName % buildingName;
			Content = contentString + m_contentString;
		}
	}
}
