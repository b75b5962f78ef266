/*
 * Exports the results of an appearance search session to a file the user picks in a save dialog.
 * The session is taken from the parent panel only when that panel is an AppearanceSearchPanel.
 */
using System.Windows.Media;
using GuiClr.App;
using GuiClr.Res;
using EagleClr;

namespace GuiClr.Search
{
	public class SessionResultCommandExportFile : Command
	{		
		private SearchResult m_result;
		private AppearanceSearchSession m_searchSession;
		private static ImageSource m_imageSource = ResourceLoader.GetImageSource("TaskArrow");

		public SessionResultCommandExportFile(SearchResult result, TabPanel parentPanel)
		{
			m_result = result;

			if (parentPanel is AppearanceSearchPanel)
				m_searchSession = (parentPanel as AppearanceSearchPanel).SearchSession;

			Text = (string)Localization.GetString("SearchExportToCsvText");
			Image = m_imageSource;
		}

		protected override void Execute_()
		{
			var fileDialog = new System.Windows.Forms.SaveFileDialog();

			fileDialog.OverwritePrompt = true;

			try
			{
				// If reading the localized filter throws, the dialog opens with no filter.
				fileDialog.Filter = (string)Localization.GetString("SearchExportToCsvFilter");
			}
			catch (System.Exception)
			{
			}

			// Short-circuit evaluation means the dialog is never shown without a session;
			// OverwritePrompt asks before an existing file is replaced.
			if (m_searchSession != null && fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				m_searchSession.ExportResults(fileDialog.FileName);
			}
		}
	}
}
