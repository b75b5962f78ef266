/*
 * Desktop alert for a failed export job: it shows localized text plus the job's status message,
 * and a click opens an export panel in the active window and selects the failed export there.
 */
using System;
using System.Windows.Controls;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Export;
using GuiClr.Commands;
using GuiClr.Res;
using GuiClr.ViewWindow.Export;
using Telerik.Windows.Controls;
using Image = System.Windows.Controls.Image;

namespace GuiClr.ViewWindow.Alerts
{
	/// <summary>
	/// GUI Alert when an export job fails
	/// </summary>
	public class JobFailedAlert : RadDesktopAlert, IAlert
	{
		private IExport m_export;

		public JobFailedAlert(IExport export)
		{
			m_export = export;
			Header = Localization.GetString("JobFailedAlertHeader");
			// With a null export or job proxy the chain yields null, so only the localized text
			// and the line break show.
			Content = Localization.GetString("JobFailedAlertContent") + Environment.NewLine + export?.ExportJobProxy?.StatusMessage;

			Style = TryFindResource("ExportAlertStyle") as System.Windows.Style;
			Icon = new Image {Source = ResourceLoader.GetImageSource("GlyphIconsCircleMinus")};

			Command = new DelegateCommand(SelectFailedExport_);
		}

		private void SelectFailedExport_()
		{
			ITabPanel tab = GuiManager.Instance.ExportManager.CreateExportPanel();
			GuiManager.Instance.ActiveWindow.AddPanelWithFocus(tab);
			if (tab is ExportTab exportTab) {
				exportTab.SelectClip(m_export);
			}
		}
	}
}
