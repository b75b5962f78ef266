/*
 * Shows a desktop alert with a caller-supplied header and text, a minus-circle icon and a fixed
 * display time.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Res = GuiClr.Res;

namespace GuiClr.App.Alerts
{
	public class ErrorAlert : RadDesktopAlert, IAlert
	{
		public ErrorAlert(string header, string content)
		{
			Header = header;
			Content = content;
			// TryFindResource returns null when the style key is missing, which leaves the
			// control's default style.
			Style = TryFindResource(@"ExportAlertStyle") as Style;
			Icon = new Image { Source = Res.ResourceLoader.GetImageSource(@"GlyphIconsCircleMinus") };
			ShowDuration = 2500; // 2.5 seconds
		}
	}
}
