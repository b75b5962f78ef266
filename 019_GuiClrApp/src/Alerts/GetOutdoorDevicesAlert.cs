/*
 * Builds the map alert shown when loading outdoor devices fails: a fixed localized header and
 * message, followed by MapAlert's session or timeout line, if any.
 */
using System.Windows;
using EagleClr;
using Telerik.Windows.Controls;
using Localization = EagleClr.Localization;

namespace GuiClr.App.Alerts
{
	public class GetOutdoorDevicesAlert : MapAlert
	{
		public GetOutdoorDevicesAlert(string deviceName, EagleClr.Error error) : base(error)
		{
			Header = Localization.GetString("MapsGetOutdoorDevicesFailedAlertHeader");
			var contentString = Localization.GetString("MapsGetOutdoorDevicesFailedAlertContent");
			Content = contentString + m_contentString;
		}
	}
}
