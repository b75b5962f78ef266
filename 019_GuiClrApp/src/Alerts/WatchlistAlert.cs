/*
 * Builds a desktop alert that reports the outcome of a face or watch list operation. When the user
 * holds the appearance search privilege on the cluster, clicking the alert opens that cluster's
 * watch lists. The constructor takes a localized header and message from alertType, appends
 * errorMessage on a new line, and picks the OK or minus-circle icon from the same type. The
 * cluster id is kept so the click handler can later focus an open watch list panel for that
 * cluster or create a new one.
 */
using GuiClr.Commands;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using EagleClr;
using Res = GuiClr.Res;
using Localization = EagleClr.Localization;

namespace GuiClr.App.Alerts
{
	public class WatchlistAlert : Telerik.Windows.Controls.RadDesktopAlert, IAlert
	{
		/// <summary>
		/// This is the cluster whose permission gates the click command, and whose watch list panel
		/// a click opens or focuses.
		/// </summary>
		private ClusterGid m_clusterGid;

		public WatchlistAlert(ClusterGid clusterGid, string name, string watchListName, AlertType alertType, string errorMessage)
		{
			// Despite its name, this holds the message body, not the header; it stays empty for an
			// alert type the switch does not list.
			string headerString = string.Empty;

			m_clusterGid = clusterGid;

			// For example, errorMessage "Timeout" adds a newline and then "Timeout", while null or
			// empty adds nothing.
			string errorString = string.IsNullOrEmpty(errorMessage)
				 ? string.Empty   // no additional error string needed
				 : System.Environment.NewLine + errorMessage;

			// Face operations fill in name and then watchListName through the % chain; watch list
			// operations use only watchListName, and the modify-face cases use only name.
			switch (alertType)
			{
				case AlertType.AddFaceSuccess:
					Header = Localization.GetString("FaceMatchWatchlistSuccessAlertHeader");
					headerString = Localization.GetString("FaceMatchWatchlistSuccessAlertContent") % name % watchListName;
					break;
				case AlertType.RemoveFaceSuccess:
					Header = Localization.GetString("FaceMatchWatchlistRemoveFaceSuccessAlertHeader");
					headerString = Localization.GetString("FaceMatchWatchlistRemoveFaceSuccessAlertContent") % name % watchListName;
					break;
				case AlertType.AddWatchListSuccess:
					Header = Localization.GetString("FaceMatchWatchlistAddWatchListSuccessAlertHeader");
					headerString = Localization.GetString("FaceMatchWatchlistAddWatchListSuccessAlertContent") % watchListName;
					break;
				case AlertType.RemoveWatchListSuccess:
					Header = Localization.GetString("FaceMatchWatchlistRemoveWatchListSuccessAlertHeader");
					headerString = Localization.GetString("FaceMatchWatchlistRemoveWatchListSuccessAlertContent") % watchListName;
					break;
				case AlertType.ModifyWatchListSuccess:
					Header = Localization.GetString("FaceMatchWatchlistModifyWatchListSuccessAlertHeader");
					headerString = Localization.GetString("FaceMatchWatchlistModifyWatchListSuccessAlertContent") % watchListName;
					break;
				case AlertType.ModifyFaceSuccess:
					Header = Localization.GetString("FaceMatchWatchlistModifyFaceSuccessAlertHeader");
					headerString = Localization.GetString("FaceMatchWatchlistModifyFaceSuccessAlertContent") % name;
					break;
				case AlertType.MoveFaceSuccess:
					Header = Localization.GetString("FaceMatchWatchlistMoveFaceSuccessAlertHeader");
					headerString = Localization.GetString("FaceMatchWatchlistMoveFaceSuccessAlertContent") % name % watchListName;
					break;
				case AlertType.AddFaceFailure:
					Header = Localization.GetString("FaceMatchWatchlistFailedAlertHeader");
					headerString = Localization.GetString("FaceMatchWatchlistFailedAlertContent") % name % watchListName;
					break;
				case AlertType.RemoveFaceFailure:
					Header = Localization.GetString("FaceMatchWatchlistRemoveFaceFailedAlertHeader");
					headerString = Localization.GetString("FaceMatchWatchlistRemoveFaceFailedAlertContent") % name % watchListName;
					break;
				case AlertType.AddWatchListFailure:
					Header = Localization.GetString("FaceMatchWatchlistAddWatchListFailedAlertHeader");
					headerString = Localization.GetString("FaceMatchWatchlistAddWatchListFailedAlertContent") % watchListName;
					break;
				case AlertType.RemoveWatchListFailure:
					Header = Localization.GetString("FaceMatchWatchlistRemoveWatchListFailedAlertHeader");
					headerString = Localization.GetString("FaceMatchWatchlistRemoveWatchListFailedAlertContent") % watchListName;
					break;
				case AlertType.ModifyWatchListFailure:
					Header = Localization.GetString("FaceMatchWatchlistModifyWatchListFailedAlertHeader");
					headerString = Localization.GetString("FaceMatchWatchlistModifyWatchListFailedAlertContent") % watchListName;
					break;
				case AlertType.ModifyFaceFailure:
					Header = Localization.GetString("FaceMatchWatchlistModifyFaceFailedAlertHeader");
					headerString = Localization.GetString("FaceMatchWatchlistModifyFaceFailedAlertContent") % name;
					break;
				case AlertType.MoveFaceFailure:
					Header = Localization.GetString("FaceMatchWatchlistMoveFaceFailedAlertHeader");
					headerString = Localization.GetString("FaceMatchWatchlistMoveFaceFailedAlertContent") % name % watchListName;
					break;
				// Unlisted types set no header and leave the body empty, so Content becomes just
				// errorString.
				default:
					break;
			}

			// choose icon based on type of alert
			if (alertType == AlertType.AddFaceSuccess
				 || alertType == AlertType.RemoveFaceSuccess
				 || alertType == AlertType.AddWatchListSuccess
				 || alertType == AlertType.RemoveWatchListSuccess
				 || alertType == AlertType.ModifyWatchListSuccess
				 || alertType == AlertType.ModifyFaceSuccess
				 || alertType == AlertType.MoveFaceSuccess)
			{
				// Success types share the OK icon that SuccessAlert uses.
				Icon = new Image { Source = Res.ResourceLoader.GetImageSource(@"OKLarge") };
			}
			else if (alertType == AlertType.AddFaceFailure
					 || alertType == AlertType.RemoveFaceFailure
					 || alertType == AlertType.AddWatchListFailure
					 || alertType == AlertType.RemoveWatchListFailure
					 || alertType == AlertType.ModifyWatchListFailure
					 || alertType == AlertType.ModifyFaceFailure
					 || alertType == AlertType.MoveFaceFailure)
			{
				// Failure types share ErrorAlert's minus-circle icon; a type in neither list keeps
				// the control's default icon.
				Icon = new Image { Source = Res.ResourceLoader.GetImageSource(@"GlyphIconsCircleMinus") };
			}

			// add on any additional error messages after general notification
			Content = headerString + errorString;

			// This is the same style key the other alerts use; TryFindResource gives null when the
			// key is not found.
			Style = TryFindResource(@"ExportAlertStyle") as Style;

			// Without the appearance search privilege on this cluster, no Command is set, so this
			// class gives the alert no click action.
			if (GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.AppearanceSearch, m_clusterGid))
			{
				// create a command to bring up the tab and open the appropriate watchlist after alert is clicked on
				Command = new DelegateCommand(OpenWatchListTab_);
			}
		}

		/// <summary>
		/// Click handler: it focuses an existing watch list panel for m_clusterGid in the active
		/// window, or else creates one and adds it with focus.
		/// </summary>
		private void OpenWatchListTab_()
		{
			// TabPanels may be null; in that case the search is skipped and a new panel is
			// created.
			var tabPanels = GuiManager.Instance.ActiveWindow.TabPanels;
			if (tabPanels != null)
			{
				// The first watch list panel whose ClusterGid, cast to Gid, equals m_clusterGid is
				// chosen; any later matches are ignored.
				var tabPanel = tabPanels.OfType<IAppearanceWatchListTabPanel>()
					 .FirstOrDefault(watchListPanel => ((Gid)watchListPanel.ClusterGid).Equals(m_clusterGid));

				if (tabPanel != null)
				{
					// window and tab focus the tabpanel specified
					GuiManager.Instance.ActiveWindow.FocusedPanel = tabPanel;
					// Returning here keeps a second panel for the same cluster from being opened.
					return;
				}
			}

			// Reached when there is no panel list or no panel matches the cluster.
			var panel = GuiManager.Instance.CreateWatchListsPanel(m_clusterGid);
			GuiManager.Instance.ActiveWindow.AddPanelWithFocus(panel);
		}
	}
}
