/*
 * Provides the shared base for map alerts: it turns an error code into an optional extra line,
 * then sets the warning icon, placement and style. Each subclass sets its own header and appends
 * m_contentString after its own text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using EagleClr;
using Telerik.Windows.Controls;
using Res = GuiClr.Res;
using Localization = EagleClr.Localization;

namespace GuiClr.App.Alerts
{
	public abstract class MapAlert : RadDesktopAlert, IAlert
	{
		/// <summary>
		/// Either empty or a newline followed by a localized reason; it is set before any subclass
		/// constructor body runs, so subclasses can read it.
		/// </summary>
		protected string m_contentString;

		public MapAlert(EagleClr.Error error)
		{
			m_contentString = DetermineErrorMessage_(error);
			Icon = new Image { Source = Res.ResourceLoader.GetImageSource("Warning") };
			Margin = new Thickness(0, 44, 6, 0);
			Style = TryFindResource(@"ExportAlertStyle") as Style;
		}

		private string DetermineErrorMessage_(EagleClr.Error error)
		{
			string errorMessage = System.Environment.NewLine;

			if (error == Error.RestApiInvalidToken ||
				 error == Error.RestApiSessionExpired)
			{
				errorMessage += Localization.GetString("MapsRequestFailedInvalidSession");
			}
			else if (error == Error.RestApiRequestTimeout)
			{
				errorMessage += Localization.GetString("MapsRequestFailedTimeout");
			}
			else
			{
				// Any other error adds nothing, not even the newline, so the alert shows only the
				// subclass text.
				errorMessage = string.Empty;
			}

			return errorMessage;
		}
	}
}
