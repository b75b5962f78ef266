/*
 * Creates the alert announcing that an export was created. Its command opens an export panel with
 * that export selected. The public constructor first runs the protected one, which sets the style,
 * icon and command, and then fills the header and content from localized strings.
 */
using System.Windows;
using System.Windows.Controls;
using EagleClr;
using GuiClr.Res;
using GuiClr.App;
using GuiClr.App.Export;
using GuiClr.Commands;
using GuiClr.ViewWindow.Export;
using GuiClr.ViewWindow.Export.Items;
using Image = System.Windows.Controls.Image;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow.Alerts
{
    public class ExportCreatedAlert : Telerik.Windows.Controls.RadDesktopAlert, IAlert
    {
        private readonly IExport m_export;

        public ExportCreatedAlert(IExport export) : this()
        {
            m_export = export;

            // Only the concrete MultiClipExport type with more than one clip gets the multi-clip
            // wording. A multi-clip export holding one clip falls to the single-export text, which
            // is built from export.Name.
            var multiClipExport = export as MultiClipExport;
            if (multiClipExport != null && multiClipExport.Clips.Count > 1)
            {
                Header = Localization.GetString("MultiClipsExportAlertHeader");
                Content = Localization.GetString("MultiClipsExportAlertContent") % multiClipExport.Clips.Count;
            }
            else
            {
                Header = Localization.GetString("ExportAlertHeader");
                Content = Localization.GetString("ExportAlertContent") % export.Name;
            }
        }

        protected ExportCreatedAlert()
        {
            Style = TryFindResource("ExportAlertStyle") as Style;
            Icon = new Image { Source = ResourceLoader.GetImageSource("OKLarge") };
            Command = new DelegateCommand(OpenExportTab_);            
        }

        /// <summary>
        /// Asks the export manager for an export panel and adds it, focused, to the active window.
        /// The stored export is selected only when the panel is an ExportTab.
        /// </summary>
        private void OpenExportTab_()
        {
            var panel = GuiManager.Instance.ExportManager.CreateExportPanel();
            GuiManager.Instance.ActiveWindow.AddPanelWithFocus(panel);

            if (panel is ExportTab)
                (panel as ExportTab).SelectClip(m_export);
        }
    }
}
