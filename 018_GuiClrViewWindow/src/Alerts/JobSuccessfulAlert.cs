/*
 * Desktop alert for a finished export job, in two modes: built with a filename, it names the file
 * and a click opens the file or its folder; built without one, a click opens an export panel in
 * the active window.
 */
using System.Windows.Controls;
using EagleClr;
using GuiClr.App;
using GuiClr.Commands;
using GuiClr.Res;
using GuiClr.Utils;
using Telerik.Windows.Controls;
using Image = System.Windows.Controls.Image;

namespace GuiClr.ViewWindow.Alerts
{
	/// <summary>
	/// GUI Alert when an export job completes successfully
	/// </summary>
	public class JobSuccessfulAlert : RadDesktopAlert, IAlert
	{
		private readonly string m_filename;

		public JobSuccessfulAlert(string filename)
		{
			m_filename = filename;
			Content = Localization.GetString("JobSuccessfulAlertContentFile") % m_filename;
			Command = new DelegateCommand(OpenFolder_);

            Initialize_();
        }

        public JobSuccessfulAlert()
		{
			Content = Localization.GetString("JobSuccessfulAlertContent");
			Command = new DelegateCommand(OpenExportTab_);

            Initialize_();
        }

        /// <summary>
        /// Both constructors call this after setting Content and Command; it supplies the shared
        /// header, style and icon.
        /// </summary>
        private void Initialize_()
        {
			Header = Localization.GetString("JobSuccessfulAlertHeader");

            // A missing resource leaves Style null rather than throwing.
            Style = TryFindResource("ExportAlertStyle") as System.Windows.Style;
            Icon = new Image { Source = ResourceLoader.GetImageSource("OKLarge") };
        }

		private void OpenExportTab_()
		{
			var tab = GuiManager.Instance.ExportManager.CreateExportPanel();
			GuiManager.Instance.ActiveWindow.AddPanelWithFocus(tab);
		}

		private void OpenFolder_()
		{
			FileNameOps.TryOpenFileThenFolder(m_filename);
		}
	}
}
