/*
 * Builds the map alert shown when loading buildings fails; it names nothing specific and adds
 * MapAlert's session or timeout line when one applies.
 */
using System.Windows;
using EagleClr;
using Telerik.Windows.Controls;
using Localization = EagleClr.Localization;

namespace GuiClr.App.Alerts
{
	public class GetBuildingsAlert : MapAlert
	{
		public GetBuildingsAlert(EagleClr.Error error) : base(error)
		{
			Header = Localization.GetString("MapsGetBuildingFailedAlertHeader");

			var contentString = Localization.GetString("MapsGetBuildingFailedAlertContent");
			Content = contentString + m_contentString;
		}
	}
}
