/*
 * Builds the map alert for a failed seamless upload, with a fixed localized header and message
 * plus MapAlert's session or timeout line when the error calls for one.
 */
using System.Windows;
using EagleClr;
using Telerik.Windows.Controls;
using Localization = EagleClr.Localization;

namespace GuiClr.App.Alerts
{
	public class SeamlessUploadError : MapAlert
	{
		public SeamlessUploadError(EagleClr.Error error) : base(error)
		{
			string headerString = Localization.GetString("MapsSeamlessUploadErrorHeader");
			Header = headerString;

			var contentString = Localization.GetString("MapsSeamlessUploadErrorContent");
			Content = contentString + m_contentString;
		}
	}
}
