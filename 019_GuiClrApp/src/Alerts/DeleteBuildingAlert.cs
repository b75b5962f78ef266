/*
 * Builds the map alert shown when deleting a building fails, naming the building and adding any
 * session or timeout line from MapAlert.
 */
using System.Windows;
using EagleClr;
using Telerik.Windows.Controls;
using Localization = EagleClr.Localization;

namespace GuiClr.App.Alerts
{
	public class DeleteBuildingAlert : MapAlert
	{
		public DeleteBuildingAlert(string buildingName, EagleClr.Error error) : base(error)
		{
			Header = Localization.GetString("MapsDeleteBuildingFailedAlertHeader");

			var contentString = Localization.GetString("MapsDeleteBuildingFailedAlertContent") % buildingName;
			Content = contentString + m_contentString;
		}
	}
}
