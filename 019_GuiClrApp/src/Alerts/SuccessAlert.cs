/*
 * Shows a desktop alert with a caller-supplied header and text, the OK icon, the shared alert
 * style and the same fixed display time as ErrorAlert.
 */
using System.Windows;
using System.Windows.Controls;
using Res = GuiClr.Res;

namespace GuiClr.App.Alerts
{
	public class SuccessAlert : Telerik.Windows.Controls.RadDesktopAlert, IAlert
	{
		public SuccessAlert(string header, string content)
		{
			Header = header;
			Content = content;
			Style = TryFindResource(@"ExportAlertStyle") as Style;
			Icon = new Image { Source = Res.ResourceLoader.GetImageSource(@"OKLarge") };
			ShowDuration = 2500; // 2.5 seconds
		}
	}
}
