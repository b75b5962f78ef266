/*
 * Builds a desktop alert that shows a caller-supplied header and message, styled with the shared
 * export alert style and an icon from the image resources; ExportAlertFactory creates it for plain
 * error messages.
 */
using GuiClr.App;
using GuiClr.Res;
using System.Windows;
using System.Windows.Controls;
using Image = System.Windows.Controls.Image;

namespace GuiClr.ViewWindow.Alerts
{
    public class ErrorAlert : Telerik.Windows.Controls.RadDesktopAlert, IAlert
    {
        public ErrorAlert(string header, string content)
        {
            Header = header;
            Content = content;

            Style = TryFindResource("ExportAlertStyle") as Style;
            Icon = new Image { Source = ResourceLoader.GetImageSource("GlyphIconsCircleMinus") };
        }
    }
}
