/*
 * Builds the menu's command groups once, in the constructor, from the GuiManager's capabilities,
 * the user's privileges and what the authenticated servers, system catalog and config report, and
 * exposes them with a list of help commands. Each command runs one private handler. Most handlers
 * record a tracking event and create a panel, which Replace_ adds to the window with focus before
 * raising RequestClose. Others focus a panel that is already open and then close, show a modal
 * dialog, or launch a Prodigy feature. The groups are never rebuilt, so the menu reflects the
 * state at the time it was constructed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.Prodigy;
using GuiClr.Commands;
using GuiClr.Configs;
using GuiClr.Controls;
using GuiClr.MapComponent.Helpers;
using GuiClr.Res;
using GuiClr.Search;
using GuiClr.ViewWindow.FocusAttention;
using GuiClr.WpfBase.Enums;
using Localization = EagleClr.Localization;
using String = System.String;

namespace GuiClr.ViewWindow
{
	public class NewTaskMenu : IClosable
	{
		/// <summary>
		/// Falls back to GuiManager.Instance when the constructor gets null; the handlers below
		/// create panels, record tracking events and read config through it.
		/// </summary>
		readonly GuiManager m_guiManager;
		readonly IPermissionsManager m_permissionsManager;
		/// <summary>
		/// Receives the panels opened from the menu; when it is null, Replace_ skips adding the
		/// panel but still requests close.
		/// </summary>
		readonly IViewWindow m_window;
		/// <summary>
		/// Filled only in the constructor, in the order view, search, export, setup. A group is
		/// added even when none of its items passed their checks, so the view, export and setup
		/// groups can end up empty.
		/// </summary>
		readonly List<TaskGroup> m_taskGroups = new List<TaskGroup>();

		/// <summary>
		/// Raised with true when a handler has opened or focused something. The dialog-based
		/// searches, the Prodigy launches, a null panel and a declined focus-attention settings
		/// dialog all leave the menu open.
		/// </summary>
		public event BoolHandler RequestClose;

		public NewTaskMenu(IViewWindow window, GuiManager guiManager = null)
		{
            m_guiManager = guiManager ?? GuiManager.Instance;
            m_permissionsManager = m_guiManager.PermissionsManager;
            m_window = window;

            TaskGroup taskGroup;
            // Computed up front because the alarm viewing item needs at least one alarm info
            // configuration in the system catalog.
            bool hasAlarmInfoConfigurations = m_guiManager.SystemCatalog.AlarmInfos.Any();

            // Site workflows
            taskGroup = new TaskGroup(Localization.GetString("NewTaskPanelViewGroup"));
            // Site login is offered only in dual login mode. It is added before the login check so
            // that a user who is not logged in can still reach it.
            if (m_window.LoginMode == App.Enums.LoginMode.Dual)
            {
                taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelSiteLogin"), OnSiteLogin_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuLogin"))
                                        { AutomationId = "ViewSiteLogIn" });
            }
            // With no login and no CAP_BASIC, the menu holds just the view group, containing at
            // most the site login item, and every later group and check is skipped.
            if (!m_guiManager.LoginManager.IsLoggedIn && !m_guiManager.HasCap(AppCaps_t.CAP_BASIC))
            {
                m_taskGroups.Add(taskGroup);
                return;
            }

			// Viewing alarms needs the alarm reporting capability, the ClearAlarm privilege and a
			// configured alarm info; if any one is missing, the item is hidden.
			if (m_guiManager.HasCap(AppCaps_t.CAP_ALARM_REPORTING) && m_permissionsManager.IsAllowed(Privilege.ClearAlarm) && hasAlarmInfoConfigurations)
			{
				taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelViewAlarms"), OnViewAlarms_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuAlarms"))
                                        { AutomationId = "ViewAlarms" });
			}
			if (IsFocusAttentionAvailable_())
			{
				// This Command overload takes the handler first, the text in the fourth position
				// and the icon last as a drawing group.
				taskGroup.TaskItems.Add(new Command(OnViewFocusAttention_, null, null, Localization.GetString("NewTaskPanelViewFocusAttention"), null, null,
                                         ResourceLoader.GetDrawingGroup("IconNewTaskMenuFocusAttention"))
										 { AutomationId = "FocusAttention" });
			}

			if (IsMapAvailable_())
			{
				taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelViewMap"), OnMap_, ResourceLoader.GetImageSourceFromSvg("SvgIconsMapIcon"))
                                        { AutomationId = "Map", ShowNewFeatureLabel = true });
			}
			// LPR matches need both the LPR capability and the ViewLpr privilege.
			if (m_guiManager.HasCap(AppCaps_t.CAP_LPR) && m_permissionsManager.IsAllowed(Privilege.ViewLpr))
			{
				taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelViewLprMatches"), OnViewLprWatches_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuLpr"))
                                        { AutomationId = "ViewLpr" });
			}

            m_taskGroups.Add(taskGroup);

            // The search and export groups exist only with the Search privilege, so without it
            // export and backup stay hidden even when ExportAllowed or ArchiveWrite is granted.
            if (m_permissionsManager.IsAllowed(Privilege.Search))
            {
                taskGroup = new TaskGroup(Localization.GetString("NewTaskPanelSearchGroup"));

                if (IsFacetSearchSupported_())
                {
                    taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelSearchAppearanceDialog"), OnSearchAppearance_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuAppearance"))
                                            { AutomationId = "SearchAppearance" });
                }
                if (IsIdentitySearchSupported_())
                {
                    taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelSearchIdentityDialog"), OnSearchIdentity_, ResourceLoader.GetImageSourceFromSvg("GlyphIconsActionsMenuIdentity"))
                                            { AutomationId = "SearchIdentity" });
                }
				// Event, pixel, thumbnail and bookmark searches are always present once Search is
				// allowed; the other search items depend on further checks.
				taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelSearchEventTask"), OnSearchEvents_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuEvents"))
                                        { AutomationId = "SearchEvent" });
				taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelSearchPixelTask"), OnSearchPixel_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuMotion"))
                                        { AutomationId = "SearchPixel" });
				// LPR search depends on ViewLpr and on the cluster allowing general identity
				// search, not on the LPR capability that gates the view item.
				if (m_permissionsManager.IsAllowed(Privilege.ViewLpr) && ClusterOps.IsGeneralIdentitySearchAllowed())
				{
					taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelSearchLPRTask"), OnSearchLpr_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuLpr"))
                                            { AutomationId = "SearchLpr" });
				}
				taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelSearchThumbnailTask"), OnSearchThumbnail_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuThumbnails"))
                                        { AutomationId = "SearchThumbnail" });
                // MoveNext on a fresh enumerator is true when the catalog has at least one text
                // source, so POS search appears only when a text source exists and general
                // identity search is allowed.
                if (m_guiManager.SystemCatalog.TextSources.GetEnumerator().MoveNext() && ClusterOps.IsGeneralIdentitySearchAllowed())
				{
					taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelSearchPosTask"), OnSearchPos_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuTransactions"))
                                            { AutomationId = "SearchPos" });
				}
				// Alarm search needs both ClearAlarm and SearchAlarm. Unlike the view item, it
				// needs no capability and no alarm info configuration.
				if (m_permissionsManager.IsAllowed(Privilege.ClearAlarm) && m_permissionsManager.IsAllowed(Privilege.SearchAlarm))
				{
					taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelSearchAlarmTask"), OnSearchAlarms_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuAlarms"))
                                            { AutomationId = "SearchAlarms" });
				}
				// Bookmark search is the only asynchronous handler: AwaitableDelegateCommand
				// awaits OnSearchBookmark_, and its can-execute predicate always returns true.
				taskGroup.TaskItems.Add(new AwaitableDelegateCommand(OnSearchBookmark_, () => true)
                {
                    Text = Localization.GetString("NewTaskPanelSearchBookmarkTask"), AutomationId = "SearchBookmark", Image = ResourceLoader.GetImageSource("GlyphIconsActionsMenuBookmarks")
                });
                m_taskGroups.Add(taskGroup);

                // Created and added whether or not either item qualifies, so a user with Search
                // but neither export privilege gets an empty export group.
                taskGroup = new TaskGroup(Localization.GetString("NewTaskPanelExportGroup"));
                if (m_permissionsManager.IsAllowed(Privilege.ExportAllowed))
                {
                    taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelExportTask"), OnExport_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuExport"))
                                            { AutomationId = "Export" });
                }
                if (m_permissionsManager.IsAllowed(Privilege.ArchiveWrite))
                {
                    taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelBackupTask"), OnBackup_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuArchive"))
                                            { AutomationId = "Archive" });
                }
                m_taskGroups.Add(taskGroup);
            }

            taskGroup = new TaskGroup(Localization.GetString("NewTaskPanelSetupGroup"));
            // Setup needs the service capability together with SiteConfigureAccess.
            if (m_guiManager.HasCap(AppCaps_t.CAP_SERVICE) && m_permissionsManager.IsAllowed(Privilege.SiteConfigureAccess))
            {
                taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelSetupTask"), OnSetup_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuSiteSetup"))
                                        { AutomationId = "Setup" });
            }

            // The logs, sessions, server status and Prodigy items all sit behind CAP_SITE_HEALTH,
            // and each health item then also needs its own privilege.
            if (m_guiManager.HasCap(AppCaps_t.CAP_SITE_HEALTH))
			{
                if (m_guiManager.PermissionsManager.IsAllowed(Privilege.ViewEventAudit))
				{
					taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelSystemHealthLogs"), OnEventsAudit_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuLogs"))
                                            { AutomationId = "SiteLogs" });
                }
                if (m_guiManager.PermissionsManager.IsAllowed(Privilege.ViewLoginManagement))
				{
					taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelUserLoginManagement"), OnLoginSessionAudit_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuConnections"))
                                            { AutomationId = "UserSessions" });
                }
                if (m_guiManager.PermissionsManager.IsAllowed(Privilege.SystemHealthServerStatus))
				{
					taskGroup.TaskItems.Add(new Command(Localization.GetString("NewTaskPanelSystemHealthServerStatus"), OnSystemHealthAudit_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuSiteHealth"))
                                            { AutomationId = "SiteHealth" });
				}
		        // The two Prodigy items appear only when a Prodigy manager exists, with no
		        // privilege check. Their text comes from config or falls back to a localized
		        // string.
		        if (m_guiManager.ProdigyElectronManager != null)
		        {
		            string text = GetProdigyFeature1Name_();
					// The display name doubles as the AutomationId, so the id changes whenever the
					// configured name does.
					taskGroup.TaskItems.Add(new Command(text, OnProdigyFeature1Launch_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuLogin"))
                                            { AutomationId = text, ShowNewFeatureLabel = true });

		            text = GetProdigyFeature2Name_();
					taskGroup.TaskItems.Add(new Command(text, OnProdigyFeature2Launch_, ResourceLoader.GetImageSource("GlyphIconsActionsMenuLogin"))
                                            { AutomationId = text, ShowNewFeatureLabel = true });
		        }
			}
            m_taskGroups.Add(taskGroup);
        }

		/// <summary>
		/// Read-only view over the list built in the constructor.
		/// </summary>
		public IEnumerable<TaskGroup> TaskGroups => m_taskGroups;

		/// <summary>
		/// The help, user guide, feedback and bug report commands the menu shows under its groups
		/// (singletons, so the menu's help completion closes it).
		/// </summary>
		public IEnumerable<System.Windows.Input.ICommand> HelpCommands => new System.Windows.Input.ICommand[]
		{
			new Command(Localization.GetString("SettingsClientSettings"), OnClientSettings_, null) { AutomationId = "ClientSettings" },
			HelpTaskCommand.Instance, UserGuideCommand.Instance, SendFeedbackCommand.Instance, SystemBugReportCommand.Instance
		};

		/// <summary>
		/// The client settings dialog (GuiManager.RunClientSettingDialog); the menu closes first.
		/// </summary>
		private void OnClientSettings_()
		{
			RequestClose?.Invoke(true);
			m_guiManager.RunClientSettingDialog();
		}

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this is (a server supports the appearance data
        /// types &amp;&amp; general identity search is allowed) || ShowFacetSearch, so the config
        /// flag alone is enough to show the item.
        /// </summary>
        private bool IsFacetSearchSupported_()
        {
            return ClusterOps.CheckIfAnyAuthenticatedServersSupportSearchType(
				AppearanceDataTypeFlags.SurveillanceVideoV2 | 
				AppearanceDataTypeFlags.Buff256DetectionSummaryObject | 
				AppearanceDataTypeFlags.DetectionSummaryObject,
				null
			) && 
			ClusterOps.IsGeneralIdentitySearchAllowed()  ||
		    GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.ShowFacetSearch);
        }

		/// <summary>
		/// Requires the local ClearAlarm privilege and a positive cluster check for the ClearAlarm
		/// and ConfigureNotifyOptions privilege list.
		/// </summary>
		private bool IsFocusAttentionAvailable_()
		{
			bool canServersSupportFocusAttention = ClusterOps.CheckIfAnyAuthenticatedServersSupportPrivileges(
				new List<Privilege> { Privilege.ClearAlarm, Privilege.ConfigureNotifyOptions });
			return m_guiManager.PermissionsManager.IsAllowed(Privilege.ClearAlarm) && canServersSupportFocusAttention;
		}

        private bool IsIdentitySearchSupported_()
        {
            return ClusterOps.CanAnyAuthenticatedClustersSupportIdentitySearch() && ClusterOps.IsGeneralIdentitySearchAllowed();
        }

        /// <summary>
        /// True when at least one authenticated cluster has a viewable geo map.
        /// </summary>
        private bool IsMapAvailable_()
        {
            return MapUtils.GetAuthenticatedGeoMapsViewableClusters().Any();
        }

        /// <summary>
        /// The panel is created before the tracking event is recorded. Replace_ then adds it and
        /// closes the menu, or does nothing if creation returned null.
        /// </summary>
        private void OnBackup_()
        {
		    var panel = m_guiManager.CreateBackupPanel();
            m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuBackupClicked, DataTrackingCategories.Product);
		    Replace_(panel);
        }

        private void OnEventsAudit_()
        {
	        var panel = m_guiManager.CreateEventAuditPanel();
	        m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuLogsClicked, DataTrackingCategories.Product);
	        Replace_(panel);
        }

        /// <summary>
        /// The Global-tagged event is recorded before the check, so it fires both when a new export
        /// panel is made and when the existing ExportTabPanel is focused instead of creating a
        /// second one.
        /// </summary>
        private void OnExport_()
        {
	        m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuExportClicked, new List<DataTrackingTags> { DataTrackingTags.Global }, DataTrackingCategories.Product);
	        if (m_guiManager.ExportManager.ExportTabPanel == null)
	        {
		        var panel = m_guiManager.ExportManager.CreateExportPanel();
		        Replace_(panel);
	        }
	        else
	        {
		        m_guiManager.ExportManager.FocusOnPanel();
		        RequestClose?.Invoke(true);
            }
        }

        private void OnMap_()
        {
	        ITabPanel panel;
            // A false return leads to focusing the map panel through the facade rather than adding
            // anything to the window.
            if (m_guiManager.MapFacade.TryCreateMapPanel(out panel))
            {
                Replace_(panel);
            }
            else
            {
                m_guiManager.MapFacade.FocusOnPanel();
                RequestClose?.Invoke(true);
            }
        }

        /// <summary>
        /// Builds a window, applies saved bounds when they are valid, wraps the window in a feature
        /// named like the menu item and hands it to the Prodigy manager; the menu is not closed.
        /// </summary>
        private void OnProdigyFeature1Launch_()
        {
	        var window = new ProdigyFeatureWindow();

	        // Saved bounds are four comma-separated numbers, x,y,width,height: "100,50,800,600"
	        // gives position (100,50) and size 800 by 600. A different count of parts leaves the
	        // window's own bounds.
	        string windowBounds = m_guiManager.ConfigItemManager.GetStringConfigItem(ConfigItemNames.ProdigyPlatformFeature1WindowBounds);
	        if (!String.IsNullOrEmpty(windowBounds))
	        {
		        string[] bounds = windowBounds.Split(new char[] { ',' });
		        if (bounds != null && bounds.Length == 4)
		        {
			        try
			        {
				        var doubles = Array.ConvertAll(bounds, x => Convert.ToDouble(x));
				        window.SetWindowBounds(new Point(doubles[0], doubles[1]), new Size(doubles[2], doubles[3]));
			        }
			        catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
			        {
				        // Ignore the invalid bounds.
			        }
		        }
	        }

	        // Uses the same name helper as the menu item, so the launched feature matches the
	        // item's text.
	        var feature = new ProdigyFeature(GetProdigyFeature1Name_());
	        feature.AddWindow(window);

	        m_guiManager.ProdigyElectronManager?.LaunchFeatureAsync(feature);
        }

		/// <summary>
		/// An unset or empty config value falls back to the localized default name.
		/// </summary>
		private string GetProdigyFeature1Name_()
		{
			string name = m_guiManager.ConfigItemManager.GetStringConfigItem(ConfigItemNames.ProdigyPlatformFeature1Name);
			if (String.IsNullOrEmpty(name))
			{
				name = Localization.GetString("NewTaskPanelViewProdigyFeature1Launch");
			}

			return name;
		}

        /// <summary>
        /// Unlike feature 1, no window or saved bounds are prepared here; the feature gets its
        /// window through the parameterless AddWindow.
        /// </summary>
        private void OnProdigyFeature2Launch_()
        {
	        var feature = new ProdigyFeature(GetProdigyFeature2Name_());
	        feature.AddWindow();

	        m_guiManager.ProdigyElectronManager?.LaunchFeatureAsync(feature);
        }

		/// <summary>
		/// Same fallback as GetProdigyFeature1Name_, using the feature 2 config item and string.
		/// </summary>
		private string GetProdigyFeature2Name_()
		{
			string name = m_guiManager.ConfigItemManager.GetStringConfigItem(ConfigItemNames.ProdigyPlatformFeature2Name);
			if (String.IsNullOrEmpty(name))
			{
				name = Localization.GetString("NewTaskPanelViewProdigyFeature2Launch");
			}

			return name;
		}

        private void OnLoginSessionAudit_()
        {
	        var panel = m_guiManager.CreateLoginManagementPanel();
	        m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuUserSessionsClicked, DataTrackingCategories.Product);
	        Replace_(panel);
        }

        /// <summary>
        /// Each search handler like this one creates the panel for its SearchMode by reading the
        /// task's Result, records its tracking event, and then goes through Replace_.
        /// </summary>
        private void OnSearchAlarms_()
        {
	        var panel = m_guiManager.CreateSearchPanel(SearchMode.Alarm).Result;
            m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuSearchAlarmsClicked, DataTrackingCategories.Product);
	        Replace_(panel);
        }

        /// <summary>
        /// Shows a modal options dialog and leaves the menu open; no panel is added from here.
        /// </summary>
        private void OnSearchAppearance_()
        {
            m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuSearchAppearanceClicked, DataTrackingCategories.Product);
            DialogManager.ShowModalWithStyle(new FacetSearchOptionsFactory().Create(), ViewConstants.kWindowStyleWithoutMargin);
        }

        /// <summary>
        /// Awaits panel creation, so tracking and Replace_ run after the task completes. A null
        /// panel still records the event but keeps the menu open.
        /// </summary>
        private async Task OnSearchBookmark_()
        {
	        var panel = await m_guiManager.CreateSearchPanel(SearchMode.Bookmark);
	        m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuSearchBookmarkClicked, DataTrackingCategories.Product);
	        Replace_(panel);
        }

        private void OnSearchEvents_()
        {
	        var panel = m_guiManager.CreateSearchPanel(SearchMode.Event).Result;
	        m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuSearchEventsClicked, DataTrackingCategories.Product);
	        Replace_(panel);
        }

        /// <summary>
        /// Same pattern as the appearance search, but the style is passed by its string name with
        /// an extra empty argument.
        /// </summary>
        private void OnSearchIdentity_()
        {
	        m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuSearchIdentityClicked, DataTrackingCategories.Product);
            DialogManager.ShowModalWithStyle(new IdentitySearchOptionsDialogView(), "WindowStyleWithoutMargin", "");
        }

        private void OnSearchLpr_()
        {
            var panel = m_guiManager.CreateSearchPanel(SearchMode.Lpr).Result;
	        m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuSearchLprClicked, DataTrackingCategories.Product);
            Replace_(panel);
        }

        private void OnSearchPixel_()
        {
            var panel = m_guiManager.CreateSearchPanel(SearchMode.Pixel).Result;
            m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuSearchPixelClicked, DataTrackingCategories.Product);
            Replace_(panel);
        }

        private void OnSearchPos_()
        {
            var panel = m_guiManager.CreateSearchPanel(SearchMode.Pos).Result;
            m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuSearchPosClicked, DataTrackingCategories.Product);
            Replace_(panel);
        }

        private void OnSearchThumbnail_()
        {
            var panel = m_guiManager.CreateSearchPanel(SearchMode.Thumbnail).Result;
            m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuSearchThumbnailClicked, DataTrackingCategories.Product);
            Replace_(panel);
        }

        private void OnSetup_()
        {
	        var panel = m_guiManager.CreateSetupPanel();
	        m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuSetupClicked, DataTrackingCategories.Product);
	        Replace_(panel);
        }

        private void OnSiteLogin_()
        {
            // The menu is closed only after ShowSiteLogin returns.
            m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuSiteLoginClicked, DataTrackingCategories.Product);
            m_guiManager.ShowSiteLogin();
			RequestClose?.Invoke(true);
        }

        private void OnSystemHealthAudit_()
        {
	        var panel = m_guiManager.CreateSiteHealthPanel();
	        m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuSiteHealthClicked, DataTrackingCategories.Product);
	        Replace_(panel);
        }

        private void OnViewAlarms_()
        {
	        var panel = m_guiManager.CreateAlarmPanel();
	        m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuAlarmsClicked, DataTrackingCategories.Product);
	        Replace_(panel);
        }

        /// <summary>
        /// With no saved focus attention filter, the settings dialog is shown first and the panel
        /// opens only if the dialog is accepted; otherwise the panel opens directly.
        /// </summary>
        private void OnViewFocusAttention_()
        {
            m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuFocusAttentionClicked, DataTrackingCategories.Product);
            if (!new FocusAttentionFilterFileReadWrite().HasFilter)
            {
                ShowFocusAttentionSettingsDialog_();
            }
            else
            {
                OpenFocusAttention_();
            }
        }

        /// <summary>
        /// The manager shows LPR matches itself rather than through Replace_, so close is requested
        /// here.
        /// </summary>
        private void OnViewLprWatches_()
        {
	        m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.MenuLPRClicked, DataTrackingCategories.Product);
	        m_guiManager.ShowLprMatches();
            RequestClose?.Invoke(true);
        }

	    /// <summary>
	    /// A new panel, created with a null argument, is made only when the facade reports none;
	    /// otherwise the existing panel is focused and the menu closes.
	    /// </summary>
	    private void OpenFocusAttention_()
	    {
		    if (!m_guiManager.FocusAttentionFacade.HasFocusAttentionPanel)
		    {
				var panel = m_guiManager.FocusAttentionFacade.CreateFocusAttentionPanel(null);
				Replace_(panel);
		    }
		    else
		    {
			    m_guiManager.FocusAttentionFacade.FocusOnPanel();
                RequestClose?.Invoke(true);
            }
	    }

		/// <summary>
		/// Common exit for the panel-opening handlers: a null panel is ignored and keeps the menu
		/// open. Otherwise the panel is added to the window with focus and close is requested.
		/// </summary>
		private void Replace_(ITabPanel panel)
		{
			if (panel == null)
				return;

			m_window?.AddPanelWithFocus(panel);
            RequestClose?.Invoke(true);
        }

		/// <summary>
		/// The dialog is disposed before its result is used, so only the accepted flag outlives it;
		/// acceptance leads on to OpenFocusAttention_.
		/// </summary>
		private void ShowFocusAttentionSettingsDialog_()
		{
            var dialog = new FocusAttentionOptions();
            bool accepted = DialogManager.ShowModal(dialog);
            dialog.Dispose();
            if (accepted)
            {
                OpenFocusAttention_();
            }
        }

		/// <summary>
		/// Required by IClosable; it does nothing here.
		/// </summary>
		public void Closed()
		{
        }
    }
}
