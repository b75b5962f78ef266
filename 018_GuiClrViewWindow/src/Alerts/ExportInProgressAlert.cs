/*
 * Creates a self-closing alert reporting that an export is running on a named device. Its command
 * opens an export panel and selects that export, in the same way as ExportCreatedAlert.
 */
using System;
using EagleClr;
using GuiClr.Res;
using GuiClr.App;
using GuiClr.App.Export;
using System.Windows;
using System.Windows.Controls;
using GuiClr.Commands;
using GuiClr.ViewWindow.Export;
using Image = System.Windows.Controls.Image;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow.Alerts
{
    public class ExportInProgressAlert : Telerik.Windows.Controls.RadDesktopAlert, IAlert
    {
        private readonly IExport m_export;

        public ExportInProgressAlert(IExport export, string deviceName) : this()
        {
            m_export = export;

            Header = Localization.GetString("ExportInProgressAlertHeader");
            // The device-formatted text and the second localized line are each cast to string and
            // joined by Environment.NewLine, giving a two-line message.
            Content = (string)(Localization.GetString("ExportInProgressAlertContent") % deviceName) + Environment.NewLine + (string)Localization.GetString("ExportInProgressAlertContentView");
        }

        protected ExportInProgressAlert()
        {
            Style = TryFindResource("ExportAlertStyle") as Style;
            Icon = new Image { Source = ResourceLoader.GetImageSource("Loading") };
            Command = new DelegateCommand(OpenExportTab_);
            // Unlike ExportCreatedAlert, this alert sets a show duration of 3000 and enables auto
            // close, so it goes away without user action.
            ShowDuration = 3000;
            CanAutoClose = true;
        }

        private void OpenExportTab_()
        {
            var panel = GuiManager.Instance.ExportManager.CreateExportPanel();
            GuiManager.Instance.ActiveWindow.AddPanelWithFocus(panel);
            if (panel is ExportTab)
                (panel as ExportTab).SelectClip(m_export);
        }
    }
}
