/*
 * Builds the alert for a successful seamless upload, reusing MapAlert's placement, style and error
 * line but showing the OK icon.
 */
using System.Windows;
using System.Windows.Controls;
using EagleClr;
using Telerik.Windows.Controls;
using Res = GuiClr.Res;
using Localization = EagleClr.Localization;

namespace GuiClr.App.Alerts
{
	public class SeamlessUploadSuccess : MapAlert
	{
		public SeamlessUploadSuccess(EagleClr.Error error) : base(error)
		{
			// Replaces the Warning icon that MapAlert set, since the base constructor runs first.
			Icon = new Image { Source = Res.ResourceLoader.GetImageSource(@"OKLarge") };

			string headerString = Localization.GetString("MapsSeamlessUploadSuccessHeader");
			Header = headerString;

			var contentString = Localization.GetString("MapsSeamlessUploadSuccessContent");
			Content = contentString + m_contentString;
		}
	}
}
