/*
 * Keeps an ordered list of tab panels for one window, with exactly one focused panel that receives
 * the window's active and full-screen state, and exposes the list to bindings as a projected list
 * of TabItem objects. Panels join through AddPanelNoFocus, AddPanelWithFocus or ReplacePanel,
 * which all run AttachPanel_, and leave when they raise Closing, which runs OnTabClosing_; when
 * the last panel leaves, a default panel is created unless saved views are being loaded. The
 * constructor subscribes to several GuiManager.Instance events and Dispose removes the same
 * handlers. A dispatcher timer can rotate focus among view panels, and SaveData and LoadData
 * round-trip bounds, state and view panels.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GuiClr.SavedViews;
using GuiClr.App;
using GuiClr.App.LoginMgmt;
using GuiClr.Controls;
using GuiClr.WpfBase;
using GuiClr.Collections;
using GuiClr.Behaviours;
using GuiClr.Res;
using GuiClr.Audit;
using GuiClr.Utils;
using GuiClr.ImagePanel;
using GuiClr.Alarms;
using GuiClr.Timeline;
using Enums = GuiClr.App.Enums;
using LoginMode = GuiClr.App.Enums.LoginMode;
using ClusterInfo = GuiClr.App.ClusterInfo;

namespace GuiClr.ViewWindow
{
	using EagleClr;

	public class ViewWindow : ProxyBase, IViewWindow, IDisposable
	{
		/// <summary>
		/// Reads the two cached settings first, then subscribes to settings, catalog, privilege and
		/// session events, and creates an initial tab so the window is never empty; the cycle timer
		/// is hooked here but only runs once CycleViewPanels turns it on.
		/// </summary>
		public ViewWindow(LoginMode loginMode, bool isMainViewWindow)
		{
			LoginMode = loginMode;

			IsMainViewWindow = isMainViewWindow;

			// Only NotifyOnNewConnectionChanged is subscribed below, so DisplayLoginOnStartup
			// keeps the value read here for the window's lifetime.
			OnNotifyOnNewConnectionChanged_();
			OnDisplayLoginOnStartupChanged_();

			m_tracker = new ActiveObjectTracker();
			m_notificationTray = new NotificationTray();
			m_timelineVm = new TimelineViewModel();

			// Left clicks on the window close an open new-task menu; executing NewTaskMenuCommand
			// toggles the menu, and the IsMenuOpen check keeps a click from opening it.
			m_windowSelectionCommand = new Command(() =>
			{
				if (IsMenuOpen)
				{
					NewTaskMenuCommand.Execute(null);
				}
			});
			m_windowSelectionCommand.Enabled = true;
			m_windowSelectionCommand.Selected = false;
			m_windowSelectionCommand.Available = true;

			DisplayNotifications = GuiManager.Instance.ClientSettingsManager.DisplayNotifications;

			GuiManager.Instance.ClientSettingsManager.DisplayNotificationsChanged += DisplayNotificationsValueChanged_;
			GuiManager.Instance.SystemCatalog.ClusterInfoListChanged += OnAvailableClusterListChanged_;
			GuiManager.Instance.ClientSettingsManager.NotifyOnNewConnectionChanged += OnNotifyOnNewConnectionChanged_;
			GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.ViewCamera] += OnPermissionsChanged_;
			GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.CreateView] += OnPermissionsChanged_;
			GuiManager.Instance.SessionTerminated += OnSessionFailure_;

			// Passing true marks this as the startup tab, so a login panel is only chosen when
			// DisplayLoginOnStartup is set.
			CreateDefaultTabPanel(true);

			m_cycleTimer.Tick += OnCycleTick_;
		}

		/// <summary>
		/// Clearing FocusedPanel first deactivates the current panel and raises FocusedPanelChanged
		/// before panels are disposed; Closed is raised last, after every subscription and owned
		/// object has been released.
		/// </summary>
		public void Dispose()
		{
			m_cycleTimer.Tick -= OnCycleTick_;
			m_cycleTimer.Stop();

			GuiManager.Instance.SystemCatalog.ClusterInfoListChanged -= OnAvailableClusterListChanged_;
			GuiManager.Instance.ClientSettingsManager.NotifyOnNewConnectionChanged -= OnNotifyOnNewConnectionChanged_;
			GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.ViewCamera] -= OnPermissionsChanged_;
			GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.CreateView] -= OnPermissionsChanged_;
			GuiManager.Instance.ClientSettingsManager.DisplayNotificationsChanged -= DisplayNotificationsValueChanged_;
			GuiManager.Instance.SessionTerminated -= OnSessionFailure_;

			FocusedPanel = null;

			// Iterates a snapshot so any change to m_tabPanels during a panel's Dispose does not
			// disturb the loop.
			foreach (var panel in m_tabPanels.ToList())
			{
				panel?.Dispose();
			}

			m_tabPanels.Clear();

			m_tracker.Dispose();
			m_tracker = null;

			m_notificationTray.Dispose();
			m_notificationTray = null;

			if (null != m_ui)
			{
				ControlOps.DisposeChildren(m_ui);
			}

			if (null != Closed)
				Closed(this);
		}

		private void OnNotifyOnNewConnectionChanged_()
		{
			m_notifyOnNewConnection = GuiManager.Instance.ClientSettingsManager.NotifyOnNewConnection;
		}

		private void OnDisplayLoginOnStartupChanged_()
		{
			m_displayLoginOnStartup = GuiManager.Instance.ClientSettingsManager.DisplayLoginOnStartup;
		}

		private void OnPermissionsChanged_(bool bAllowed)
		{
			RaisePropertyChanged_("IsViewAllowed");
		}

		/// <summary>
		/// Only the window that is GuiManager's active window shows the alert, so one failure
		/// yields one dialog; reasons other than the two handled here are ignored, and the %
		/// applies the site name to the localized message.
		/// </summary>
		private void OnSessionFailure_(string siteName, int reason)
		{
			if (this == GuiManager.Instance.ActiveWindow)
			{
				switch ((Enums.LoginFailoverReason)reason)
				{
					case Enums.LoginFailoverReason.emergencyOverrideFailure:
						ShowAlert_(Localization.GetString("EmergencyOverrideSessionFailureTitle"), Localization.GetString("EmergencyOverrideSessionFailureMessage") % siteName);
						break;
					case Enums.LoginFailoverReason.dualAuthFailure:
						ShowAlert_(Localization.GetString("DualAuthorizationSessionFailureTitle"), Localization.GetString("DualAuthorizationSessionFailureMessage") % siteName);
						break;
				}
			}
		}

		/// <summary>
		/// Only additions can offer a new login; removed clusters are ignored, and an empty added
		/// set does nothing.
		/// </summary>
		private void OnAvailableClusterListChanged_(IEnumerable<ClusterInfo> added, IEnumerable<ClusterGid> removed)
		{
			if (added.Any())
			{
				TriggerLoginsAvailable_();
			}
		}

		/// <summary>
		/// Adds an unfocused login tab only when new-connection notification is on, this is the
		/// main window in menu login mode, and no window already has a login panel, so at most one
		/// such tab exists across windows; a factory result that is not a SiteLogin is dropped.
		/// </summary>
		private void TriggerLoginsAvailable_()
		{
			if (!m_notifyOnNewConnection)
			{
				return;
			}
			if (!GuiManager.Instance.AnyWindowHasLoginPanel() && IsMainViewWindow && LoginMode == LoginMode.LoginMenu)
			{
				var siteLoginPanel = GuiManager.Instance.CreateSiteLoginPanel() as SiteLogin;
				if (null == siteLoginPanel)
				{
					return;
				}
				AddPanelNoFocus(siteLoginPanel);
			}
		}

		/// <summary>
		/// Shows a modal error box with an Ok button, run through TaskDispatch.ExecuteOnUiThread so
		/// the dialog is raised on the UI thread.
		/// </summary>
		private void ShowAlert_(string title, string msg)
		{
			TaskDispatch.ExecuteOnUiThread(() =>
			                               {
				                               DialogManager.ShowModalMessageBox(msg, title, DialogManager.Buttons.Ok, DialogManager.Icon.Error);
				                               return 0;
			                               });
		}

		public IViewPanel FocusedViewPanel
		{
			// Null when the focused panel is not a ViewPanel, for example a login tab.
			get { return m_selectedPanel as ViewPanel; }
		}

		public event VoidHandler FocusedPanelChanged;
		/// <summary>
		/// Setting the same panel is a no-op. The old panel leaves full screen and is deactivated
		/// before the switch; the new one is only active when the window is not minimized;
		/// FocusedPanelChanged fires before the new panel is put into full screen.
		/// </summary>
		public ITabPanel FocusedPanel
		{
			get { return m_selectedPanel; }
			set
			{
				if (value == m_selectedPanel)
				{
					return;
				}
				if (m_selectedPanel != null)
				{
					if (FullScreen)
					{
						m_selectedPanel.FullScreen = false;
					}
					m_selectedPanel.Active = false;
				}
				m_selectedPanel = value;
				if (m_selectedPanel != null)
				{
					m_selectedPanel.Active = ShouldActivateTab_(m_selectedPanel);
				}

				if (FocusedPanelChanged != null)
					FocusedPanelChanged();

				if (FullScreen && m_selectedPanel != null)
				{
					m_selectedPanel.FullScreen = true;
				}

				RaisePropertyChanged_("FocusedItem", "FocusedPanel");
				RaisePropertyChanged_(() => FocusedViewPanel);
			}
		}

		public TabItem FocusedItem
		{
			get
			{
				if (m_selectedPanel != null)
				{
					return m_selectedPanel.TabItem;
				}
				return null;
			}
			set
			{
				// A TabItem that belongs to no panel yields null, which clears the focus.
				var panel = m_tabPanels.FirstOrDefault(tabPanel => tabPanel.TabItem == value);
				FocusedPanel = panel;
			}
		}

		public IEnumerable<IViewPanel> ViewPanels
		{
			get { return m_tabPanels.OfType<ViewPanel>(); }
		}

		public IEnumerable<ITabPanel> TabPanels { get { return m_tabPanels; } }

		public IEnumerable<TabItem> Items
		{
			// The TabItem projection of m_tabPanels produced by TransformItem_, in tab order.
			get { return m_tabPanels.TransformedList; }
		}

        public event ViewWindowHandler Activated;
        public void Activate()
        {
            if (null != Activated)
                Activated(this);
        }

        public event ViewWindowHandler RequestActivate;
        public void ShowAndActivate()
        {
            if (null != RequestActivate)
                RequestActivate(this);
        }

        /// <summary>
        /// In menu mode an existing login tab is refocused rather than duplicated; in flush mode a
        /// modal login dialog is shown instead of a tab; any other mode does nothing.
        /// </summary>
        public void ShowSiteLogin()
        {
            if (LoginMode == LoginMode.LoginMenu)
            {
                var siteLogin = TabPanels.FirstOrDefault(p => p is SiteLogin);
                if (siteLogin == null)
                {
                    AddPanelWithFocus(GuiManager.Instance.CreateSiteLoginPanel());
                }
                else
                    FocusedPanel = siteLogin;
            }
            else if (LoginMode == LoginMode.LoginFlush)
            {
                DialogManager.ShowModal(new LoginPanelDeprecated(true, true));
            }
        }

		public event VoidHandler RequestClose;
        /// <summary>
        /// Only raises RequestClose; nothing is disposed here.
        /// </summary>
        public void Close()
        {
            if (null != RequestClose)
                RequestClose();
        }

		/// <summary>
		/// Changing state re-evaluates the focused panel's Active flag, so minimizing deactivates
		/// it; while full screen the new state is stored but no change notification or
		/// WindowStateChanged is raised.
		/// </summary>
		public WindowState WindowState
		{
			get
			{
				return m_windowState;
			}
			set
			{
				if (value == m_windowState)
				{
					return;
				}
				m_windowState = value;
				if (m_selectedPanel != null)
				{
					m_selectedPanel.Active = ShouldActivateTab_(m_selectedPanel);
				}

				if (m_bFullScreen) return;

				RaisePropertyChanged_("WindowState");
				if (WindowStateChanged != null)
					WindowStateChanged();
			}
		}
		public event VoidHandler WindowStateChanged;

		/// <summary>
		/// True only for the focused panel of a window that is not minimized; a minimized window
		/// has no active tab.
		/// </summary>
		private bool ShouldActivateTab_(ITabPanel tabPanel)
		{
			return tabPanel != null && tabPanel == m_selectedPanel && m_windowState != WindowState.Minimized;
		}

		public Rect Bounds
		{
			get { return m_bounds; }
			set
			{
				if (value == m_bounds)
				{
					return;
				}
				m_bounds = value;
				RaisePropertyChanged_("Bounds");
				if (BoundsChanged != null)
					BoundsChanged();
			}
		}

		public event VoidHandler BoundsChanged;

		/// <summary>
		/// The dwell interval is reread from settings each time cycling is switched on, so a
		/// changed setting takes effect on the next enable; setting IsEnabled starts or stops the
		/// timer.
		/// </summary>
		public bool CycleViewPanels
		{
			get { return m_bCycling; }
			set
			{
				if (m_bCycling == value)
				{
					return;
				}
				SetValue_(ref m_bCycling, value, () => CycleViewPanels);
				if (m_bCycling)
				{
					m_cycleTimer.Interval = GuiManager.Instance.ClientSettingsManager.CycleDwellTimeSpan;
				}
				m_cycleTimer.IsEnabled = value;
				if (CycleViewPanelsChanged != null)
					CycleViewPanelsChanged();
			}
		}

		public ICommand MouseLeftClickCommand
		{
			get
			{
				return m_windowSelectionCommand;
			}
		}

		/// <summary>
		/// Returns a new command on every read; each mouse move pulses m_recentInput.
		/// </summary>
		public ICommand MouseMoveCommand
		{
			get
			{
				return new Command(() => { m_recentInput.Pulse(); });
			}
		}

		public EventPulseHolder RecentInput
		{
			get { return m_recentInput; }
		}

		public event VoidHandler CycleViewPanelsChanged;

		/// <summary>
		/// Moves focus to the next ViewPanel after the focused one, wrapping around and skipping
		/// other tab types. With tabs [ViewA, Login, ViewB] and ViewA focused at 0, offset 1 is
		/// Login and is skipped, offset 2 focuses ViewB; on the next tick from index 2, (1+2)%3 = 0
		/// focuses ViewA again.
		/// </summary>
		private void OnCycleTick_(object sender, EventArgs e)
		{
			var selectedIndex = m_tabPanels.IndexOf(m_selectedPanel);
			// The focused panel is not in the list, or nothing is focused, so there is no position
			// to advance from.
			if (selectedIndex == -1)
			{
				return;
			}
			if (m_viewPanelCount < 2)
			{
				//  Something changed since the timer was last initialized. Abandon
				//      the cycle.
				return;
			}
			for (var index = 1; index < m_tabPanels.Count; ++index)
			{
				var offsetIndex = (index + selectedIndex) % m_tabPanels.Count;
				if (m_tabPanels[offsetIndex] is ViewPanel)
				{
					FocusedPanel = m_tabPanels[offsetIndex];
					break;
				}
			}
		}

		/// <summary>
		/// Raising FullScreenCommand makes bindings reread that property, which builds a new
		/// command whose icon and tooltip reflect the new state.
		/// </summary>
		public bool FullScreen
		{
			get { return m_bFullScreen; }
			set
			{
				if (m_bFullScreen == value)
				{
					return;
				}
				m_bFullScreen = value;
				RaisePropertyChanged_("FullScreen", "FullScreenCommand");

				if (m_selectedPanel != null)
				{
					m_selectedPanel.FullScreen = m_bFullScreen;
				}
				if (FullScreenChanged != null)
					FullScreenChanged();
			}
		}
		public event VoidHandler FullScreenChanged;

		/// <summary>
		/// Created once on first read, bound to this instance, and given this window for its
		/// timeline; AttachPanel_ reads it so the timeline exists before panels are attached.
		/// </summary>
		public virtual FrameworkElement UI
		{
			get
			{
				if (m_ui == null)
				{
					m_ui = new ViewWindowUI();
					m_ui.DataContext = this;
					m_ui.m_timeline.ViewWindow = this;
				}
				return m_ui;
			}
		}

		public Window Form { get; set; }

		/// <summary>
		/// The window handle of the form that hosts this view window; zero until it is shown.
		/// </summary>
		public IntPtr Handle
		{
			get { return Form != null ? new System.Windows.Interop.WindowInteropHelper(Form).Handle : IntPtr.Zero; }
		}

		/// <summary>
		/// Any Closing handler can veto by setting Cancel; returns true when closing may go ahead,
		/// including when no handler is attached.
		/// </summary>
		public bool PreClosing()
		{
			var args = new CancelEventArgs();

			if (Closing != null)
				Closing(this, args);

			return !args.Cancel;
		}

		public bool HasSiteLoginPanel
		{
			get { return m_tabPanels.OfType<SiteLogin>().Any(); }
		}

		public event CancelEventHandler Closing;
		public event ViewWindowHandler Closed;

        /// <summary>
        /// Writes the field directly, bypassing the FocusedPanel setter, so Active and FullScreen
        /// on the panel stay untouched; the two rounds of notifications make bindings drop and then
        /// reselect the same tab.
        /// </summary>
        public void RedrawTabInView()
        {
            var tabPanel = m_selectedPanel;
            m_selectedPanel = null;
            RaisePropertyChanged_("FocusedItem", "FocusedPanel");
            RaisePropertyChanged_(() => FocusedViewPanel);
            m_selectedPanel = tabPanel;
            RaisePropertyChanged_("FocusedItem", "FocusedPanel");
            RaisePropertyChanged_(() => FocusedViewPanel);
        }

		public string Title
		{
			get
			{
				var version = GuiManager.Instance.Version;
				// Only the major part of GuiManager's version is shown in the title.
				return Localization.GetString("MainWindowTitleWithMajorVersion") % version.Major;
			}
		}

		public uint ViewPanelCount
		{
			get { return m_viewPanelCount; }
            set { SetValue_(ref m_viewPanelCount, value, () => ViewPanelCount); }
		}
		private uint m_viewPanelsCreated = 0;

		#region ViewPanel methods
		/// <summary>
		/// Subscribes to the panel's Closing so OnTabClosing_ removes it later, and links it to
		/// this window and its timeline. An untitled ViewPanel gets the next number from
		/// m_viewPanelsCreated: with view panels 1 and 2 open and panel 1 closed, the next untitled
		/// one is numbered 3, since the counter resets only when no view panels remain.
		/// </summary>
		private void AttachPanel_(ITabPanel panel)
		{
			panel.Closing += OnTabClosing_;
			panel.ParentViewWindow = this;

			var ui = UI;
			if (m_ui != null && m_ui.m_timeline != null)
			{
				panel.ParentWindowTimeline = m_ui.m_timeline;
			}

            if (panel is ViewPanel)
            {
                ++ViewPanelCount;
                if (string.IsNullOrEmpty(panel.Text))
                {
                    ++m_viewPanelsCreated;
                    panel.Text = Localization.GetString("ViewPanelTitle") % m_viewPanelsCreated;
                }
            }
		}

		/// <summary>
		/// The count is only decremented above zero because it is unsigned and would otherwise wrap
		/// to its maximum.
		/// </summary>
		private void DetachPanel_(ITabPanel panel)
		{
			if (panel is ViewPanel && ViewPanelCount > 0)
			{
				--ViewPanelCount;
			}
			panel.Closing -= OnTabClosing_;
			panel.ParentViewWindow = null;
			panel.ParentWindowTimeline = null;
		}

		/// <summary>
		/// Bounds are converted to a float rectangle. Only ViewPanels are saved; one whose current
		/// saved view no longer exists in the system catalog is left out, while one with no saved
		/// view is kept.
		/// </summary>
		public SavedViewWindow SaveData()
		{
			var savedViewWindow = new SavedViewWindow();
			savedViewWindow.Bounds = new System.Drawing.RectangleF((float)Bounds.Left, (float)Bounds.Top, (float)Bounds.Width, (float)Bounds.Height);
			savedViewWindow.State = WindowState;
			savedViewWindow.FullScreen = FullScreen;
			savedViewWindow.CycleViewPanels = CycleViewPanels;
            var savedViews = new Collection<SavedView>();
			foreach (var tabPanel in TabPanels)
			{
				if (tabPanel is ViewPanel)
				{
					var viewPanel = tabPanel as ViewPanel;
					if (viewPanel.CurrentSavedView == null || GuiManager.Instance.SystemCatalog.GetSavedView(viewPanel.CurrentSavedView) != null)
					{
						savedViews.Add(viewPanel.SaveData(GuiManager.Instance.SavedViewCreator));
					}
				}
			}
			savedViewWindow.SavedViews = savedViews;
			return savedViewWindow;
		}

		private bool m_bIsLoadingSavedViews = false;
		/// <summary>
		/// Bounds are applied while the state is Normal and the saved state is applied afterwards.
		/// The loading flag stops OnTabClosing_ from creating a default tab when closing empties
		/// the list, but only when there are views to load; with an empty list the default tab is
		/// still created. View panels the factory fails to create are skipped.
		/// </summary>
		public void LoadData(SavedViewWindow savedViewWindow)
		{
			WindowState = WindowState.Normal;
			Bounds = new Rect(savedViewWindow.Bounds.Left, savedViewWindow.Bounds.Top, savedViewWindow.Bounds.Width, savedViewWindow.Bounds.Height);
			WindowState = savedViewWindow.State;
			FullScreen = savedViewWindow.FullScreen;
			CycleViewPanels = savedViewWindow.CycleViewPanels;

			m_bIsLoadingSavedViews = savedViewWindow.SavedViews.Any();

			CloseTabPanelsExceptDefault();

			foreach (var savedView in savedViewWindow.SavedViews)
			{
				var viewPanel = GuiManager.Instance.CreateViewPanel();
				if (viewPanel != null)
				{
					viewPanel.LoadData(savedView);
					AddPanelWithFocus(viewPanel);
				}
			}

			m_bIsLoadingSavedViews = false;
		}
		#endregion

		#region Tab methods
		public System.Drawing.Rectangle GetWindowRectangle()
		{
			// Requires Form to be set; the double coordinates are truncated to integers.
			return new System.Drawing.Rectangle((int)Form.Left, (int)Form.Top, (int)Form.Width, (int)Form.Height);
		}

		public double GetActualWindowWidth()
		{
			return UI.ActualWidth;
		}

		/// <summary>
		/// A panel already owned by any window, this one included, is ignored. It inherits the
		/// focused panel's playback defaults, and a non-view panel takes the window out of full
		/// screen. The TabItem is assigned before the panel is added, so the projection made by
		/// TransformItem_ sees it.
		/// </summary>
		public void AddPanelNoFocus(ITabPanel panel)
		{
			if (panel.ParentViewWindow != null)
			{
				return;
			}
			if (m_selectedPanel != null)
			{
				panel.PlaybackDefaults = m_selectedPanel.PlaybackDefaults;
			}
			if (FullScreen && !(panel is ViewPanel))
			{
				FullScreen = false;
			}
			AttachPanel_(panel);

			panel.TabItem = new TabItem();

			m_tabPanels.Add(panel);
		}

		public void AddPanelWithFocus(ITabPanel panel)
		{
			AddPanelNoFocus(panel);
			FocusedPanel = panel;
		}

		/// <summary>
		/// Requires the old panel to belong to this window and the new one to be unowned. The new
		/// panel takes over the old TabItem and list slot, so the tab keeps its position. It is
		/// attached before the old one is detached, so replacing a ViewPanel with a ViewPanel moves
		/// the count from 2 to 3 and back to 2. Focus moves only if the old panel had it.
		/// </summary>
		public void ReplacePanel(ITabPanel oldPanel, ITabPanel newPanel)
		{
			if (oldPanel.ParentViewWindow != this || newPanel.ParentViewWindow != null)
			{
				return;
			}

			var panelIndex = m_tabPanels.IndexOf(oldPanel);
			if (panelIndex < 0)
			{
				return; //  Old panel is not in the panel vector, so this is a no-op.
			}

			var panelHadFocus = m_selectedPanel == oldPanel;

			newPanel.PlaybackDefaults = oldPanel.PlaybackDefaults;
			AttachPanel_(newPanel);

			var tabItem = oldPanel.TabItem;
			oldPanel.TabItem = null;
			newPanel.TabItem = tabItem;

			m_tabPanels[panelIndex] = newPanel;
			DetachPanel_(oldPanel);
			oldPanel.Dispose();	//  Assume that a replaced panel is going away
                                //  completely.

			if (panelHadFocus)
			{
				FocusedPanel = newPanel;
			}
		}

		/// <summary>
		/// Runs when a panel raises Closing: it is deactivated, detached, removed and disposed.
		/// Closing the last view panel resets the numbering, and an empty list gets a new default
		/// tab unless saved views are being loaded.
		/// </summary>
		private void OnTabClosing_(TabPanel panel)
		{
			panel.Active = false;

			DetachPanel_(panel);
			m_tabPanels.Remove(panel);

			panel.Dispose();

			if (!m_tabPanels.Any(t => t is ViewPanel))
			{
				m_viewPanelsCreated = 0;	//	Reset count when we remove last view panel
			}

			if (!m_tabPanels.Any() && !m_bIsLoadingSavedViews)
			{
				CreateDefaultTabPanel();
			}
		}

		/// <summary>
		/// A login panel is created only when no user is logged in or a logout is under way, the
		/// mode is login menu, this is the main window, no window has a login panel, and the tab is
		/// not the startup tab or DisplayLoginOnStartup is set; otherwise a view panel is added.
		/// For example, at startup with DisplayLoginOnStartup off, a view panel is created.
		/// </summary>
		public void CreateDefaultTabPanel(bool bIsInitialTab = false)
		{
			ITabPanel newTabPanel;
			var login = GuiManager.Instance.LoginManager;
			if (!login.IsLoggedIn || login.IsLogoutInProgress)
			{
				if(LoginMode == LoginMode.LoginMenu
					&& IsMainViewWindow
					&& !GuiManager.Instance.AnyWindowHasLoginPanel()
					&& (!bIsInitialTab || DisplayLoginOnStartup))
				{
					newTabPanel = GuiManager.Instance.CreateSiteLoginPanel();
				}
				else
				{
					newTabPanel = GuiManager.Instance.CreateViewPanel();
				}
			}
			else
			{
				// Create another panel.
				newTabPanel = GuiManager.Instance.CreateViewPanel();
			}
			AddPanelWithFocus(newTabPanel);
		}
		#endregion

		#region Licensing/permission methods
		public ICommand OpenViewCommand
		{
			get { return new Command(OpenSecondaryView_); }
		}

		/// <summary>
		/// Opens in live view when the user has the ViewCamera privilege, otherwise in playback.
		/// </summary>
		private void OpenSecondaryView_()
		{
			var viewPanel = GuiManager.Instance.CreateViewPanel();
			if (GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ViewCamera))
			{
				viewPanel.ViewMode = StreamMode.View;
			}
			else
			{
				viewPanel.ViewMode = StreamMode.Playback;
			}
			AddPanelWithFocus(viewPanel);
		}

		/// <summary>
		/// Requires the ViewMain capability plus either privilege; OnPermissionsChanged_ raises a
		/// change notification whenever either privilege changes.
		/// </summary>
		public Boolean IsViewAllowed
		{
			get { return (GuiManager.Instance.HasCap(AppCaps_t.ViewMain) && (GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ViewCamera) || GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.CreateView))); }
		}
		#endregion

		#region New task menu methods
		/// <summary>
		/// Builds a new labelled command on every read; executing it toggles the menu.
		/// </summary>
		public ICommand NewTaskMenuCommand
		{
			get
			{
				var label = Localization.GetString("NewTaskCommandLabel");
				var command = new Command(ToggleShowNewTaskMenu_, null, null, label);
				return command;
			}
		}

		/// <summary>
		/// Opening creates the menu and subscribes to its RequestClose and to the static
		/// HelpCommand Complete event, so either one closes it; NewTaskMenu is announced before
		/// IsMenuOpen so the menu exists when bindings react. Closing removes both handlers, which
		/// matters for the static event since it would otherwise keep referencing this window.
		/// </summary>
		private void ToggleShowNewTaskMenu_()
		{
			switch (m_bMenuOpen)
			{
				case false:
					m_taskMenu = new NewTaskMenu(this, null);
					m_taskMenu.RequestClose += OnTaskMenuRequestClose_;
					HelpCommand<HelpTaskCommand>.Complete += OnTaskMenuRequestClose_;
					RaisePropertyChanged_("NewTaskMenu");
                    IsMenuOpen = true;
					break;
				case true:
					IsMenuOpen = false;
					m_taskMenu.RequestClose -= OnTaskMenuRequestClose_;
					HelpCommand<HelpTaskCommand>.Complete -= OnTaskMenuRequestClose_;
					m_taskMenu = null;
					break;
			}
		}

		public bool IsMenuOpen
		{
			get { return m_bMenuOpen; }
			set
			{
				m_bMenuOpen = value;
				RaisePropertyChanged_("IsMenuOpen");
			}
		}

		public NewTaskMenu NewTaskMenu
		{
			get { return m_taskMenu; }
		}
		/// <summary>
		/// The argument is ignored; the menu is only toggled when it is open, so this handler never
		/// opens it.
		/// </summary>
		private void OnTaskMenuRequestClose_(bool bValue)
		{
			if (m_bMenuOpen)
			{
				ToggleShowNewTaskMenu_();
			}
		}
		#endregion

		#region Drag drop
		public ICommand DropFileCommand
		{
			get { return new Command(null, DropFileExecuted_, CanExecuteDropFile_, string.Empty); }
		}

		/// <summary>
		/// Each dropped file path is passed to the import manager; an exception from one file is
		/// discarded so the remaining files are still tried.
		/// </summary>
		private void DropFileExecuted_(Object data)
		{
			var dropArgs = (DropArgs)data;
			if (dropArgs.DragData.GetDataPresent(DataFormats.FileDrop))
			{
				foreach (string file in ((string[])dropArgs.DragData.GetData(DataFormats.FileDrop)))
				{
					try
					{
						GuiManager.Instance.ImportManager.OpenFile(file);
					}
					catch (Exception)
					{
					}
				}
			}
		}

		/// <summary>
		/// Drops are accepted only when the Import capability is present.
		/// </summary>
		private Boolean CanExecuteDropFile_(Object args)
		{
			return GuiManager.Instance.HasCap(AppCaps_t.Import);
		}
		#endregion

		private void DisplayNotificationsValueChanged_()
		{
			DisplayNotifications = GuiManager.Instance.ClientSettingsManager.DisplayNotifications;
		}

		#region Dispose methods
		/// <summary>
		/// Iterates from the end so removals during Close, such as through OnTabClosing_, do not
		/// shift tabs still to be visited; the first SiteLogin is kept, and when there is none
		/// every tab is closed.
		/// </summary>
		public void CloseTabPanelsExceptDefault()
		{
			// The first site login panel is considered the "default".
			var defaultTabPanel = m_tabPanels.OfType<SiteLogin>().FirstOrDefault();
			for (var iTab = m_tabPanels.Count - 1; iTab >= 0; --iTab)
			{
				if (defaultTabPanel == null || m_tabPanels[iTab] != defaultTabPanel)
				{
					m_tabPanels[iTab].Close();
				}
			}
		}
		#endregion

		/// <summary>
		/// Assignments are ignored; the tracker is the one created in the constructor.
		/// </summary>
		public ActiveObjectTracker ActiveObjectTracker
		{
			get { return m_tracker; }
			set { }
		}

		public bool DisplayNotifications
		{
			get { return m_isDisplayingNotifications; }
			set
			{
				SetValue_(ref m_isDisplayingNotifications, value, () => DisplayNotifications);
			}
		}

		public INotificationTray ClientNotificationTray
		{
			get { return m_notificationTray; }
		}

		public bool DisplayLoginOnStartup
		{
			get { return m_displayLoginOnStartup; }
		}

		/// <summary>
		/// Builds a new command on every read, taking its icon and tooltip from the current
		/// FullScreen value.
		/// </summary>
		public ICommand FullScreenCommand
		{
			get
			{
				return new Command(null, args =>
					{
						FullScreen = !FullScreen;
					})
				{
					VectorSource = FullScreenCommandVectorSource,
					ToolTip = FullScreenCommandToolTipText
				};
			}
		}
		public string FullScreenCommandToolTipText
		{
			get { return FullScreen ? Localization.GetString("EndFullScreenCommandText") : Localization.GetString("ViewLayoutFullScreenCommandToolTip"); }
		}
		public DrawingGroup FullScreenCommandVectorSource
		{
			get { return FullScreen ? GuiClr.Res.ResourceLoader.GetDrawingGroup("IconViewPanelMinimizeScreen") : GuiClr.Res.ResourceLoader.GetDrawingGroup("IconViewPanelFullScreen"); }
		}

		/// <summary>
		/// Projection used by m_tabPanels to map each panel to its TabItem.
		/// </summary>
		private static TabItem TransformItem_(ITabPanel panel)
		{
			return panel.TabItem;
		}

		public bool IsMainViewWindow { get; set; }
		public LoginMode LoginMode { get; set; }

		public bool CanViewNewTimeline
		{
			get
			{
				// Read from configuration on every access, so no change notification is raised.
				return GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(Configs.ConfigItemNames.ShowNewTimeline);
			}
		}

		public bool ShowNewTimeline
		{
			get { return m_bShowNewTimeline; }
			set
			{
				SetValue_(ref m_bShowNewTimeline, value, () => ShowNewTimeline);
			}
		}

		public TimelineViewModel TimelineVM
		{
			get { return m_timelineVm; }
			set { SetValue_(ref m_timelineVm, value, () => TimelineVM); }
		}

		private static readonly Logger ms_logger = new Logger("GuiClr.ViewWindow.ViewWindow");
		private Rect m_bounds = new Rect(0, 0, 0, 0);
		private bool m_bShowNewTimeline = false;
		private WindowState m_windowState;
		private uint m_viewPanelCount = 0;
		private bool m_bFullScreen = false;
		private bool m_bCycling = false;
		private Command m_windowSelectionCommand = null;
		/// <summary>
		/// List order is the tab order; the cycle timer, focus-by-item lookup and saving all rely
		/// on it.
		/// </summary>
		private TransformingObservableCollection<ITabPanel, TabItem> m_tabPanels = new TransformingObservableCollection<ITabPanel, TabItem>(TransformItem_);
		private NewTaskMenu m_taskMenu = null;
		private bool m_bMenuOpen = false;
		private bool m_isDisplayingNotifications;
		/// <summary>
		/// A new DispatcherTimer is disabled, so it only ticks once CycleViewPanels enables it.
		/// </summary>
		private readonly DispatcherTimer m_cycleTimer = new DispatcherTimer();
		/// <summary>
		/// Initialized before the constructor body runs, so it reads
		/// GuiManager.Instance.InputManager at construction.
		/// </summary>
		private EventPulseHolder m_recentInput = new EventPulseHolder(TimeSpan.FromSeconds(3), GuiManager.Instance.InputManager);
		private TimelineViewModel m_timelineVm;
		private bool m_displayLoginOnStartup = true;
		private bool m_notifyOnNewConnection = true;

		private ITabPanel m_selectedPanel;
		private ViewWindowUI m_ui = null;
		private ActiveObjectTracker m_tracker;
		private NotificationTray m_notificationTray;
	}
}
