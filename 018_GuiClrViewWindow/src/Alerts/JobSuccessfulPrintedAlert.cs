/*
 * Creates the alert shown after a successful print job. It sets no command, so there is nothing to
 * open from it.
 */
using System.Windows;
using System.Windows.Controls;
using EagleClr;
using GuiClr.App;
using GuiClr.Res;
using Image = System.Windows.Controls.Image;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow.Alerts
{
    public class JobSuccessfulPrintedAlert : Telerik.Windows.Controls.RadDesktopAlert, IAlert
    {
        public JobSuccessfulPrintedAlert()
        {
            Content = Localization.GetString("JobSuccessfulAlertContent");

            Initialize_();
        }

        /// <summary>
        /// Sets the header, style and icon. The constructor assigns only the content, before
        /// calling this.
        /// </summary>
        private void Initialize_()
        {
            Header = Localization.GetString("JobSuccessfulAlertHeader");
            Style = TryFindResource("ExportAlertStyle") as Style;
            Icon = new Image { Source = ResourceLoader.GetImageSource("OKLarge") };
        }

     
    }
}
