/*
 * Runs a client that shows saved cluster views full-screen across monitors, one window per saved
 * view. Initialization starts three dispatcher timers: an idle check that hides the cursor, a
 * periodic save of every mapped window's view, and a poll of primary and additional site status
 * that logs back in after a disconnect. A cluster login is then queued on the dispatcher. Login
 * goes through either an auto-login timer or a modal login panel that repeats until success or a
 * confirmed shutdown. After the primary login, windows are rebuilt from the cluster's saved views
 * and a local layout archive, or one window is created per screen. The saved-view-to-window
 * dictionary is shared by the timers, the close handlers and the numbering helpers. The shutdown
 * and re-login flags decide whether closing a window deletes its saved view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GuiClr.Base.Helpers;
using GuiClr.Client;
using GuiClr.App;
using GuiClr.App.LoginMgmt;
using GuiClr.ViewWindow;
using GuiClr.SavedViews;
using GuiClr.Containers;
using GuiClr.Controls;
using Form = GuiClr.ViewWindow.Form;
using EagleClr;
using EagleCs;
using Convert = GuiClr.SavedViews.Convert;
using Localization = EagleClr.Localization;
using System.Windows.Threading;
using WF = System.Windows.Forms;
using WFCall = System.Windows.Forms.Cursor;
using ClusterInfo = GuiClr.App.ClusterInfo;

namespace GuiClr.VirtualMatrix
{
    /// <summary>
    /// Singleton manager that also exposes bindable state and commands through its own
    /// PropertyChanged event.
    /// </summary>
    public class GuiManager : ViewWindow.GuiManager, INotifyPropertyChanged
    {
        #region GuiManager Singleton

        /// <summary>
        /// Storing this in ms_instance means Instance returns any instance built through this
        /// constructor, not only one it created itself.
        /// </summary>
        protected GuiManager(AppCaps_t caps)
            : base(caps)
        {
            ms_instance = this;
        }

        /// <summary>
        /// Base initialization runs first, and its error is returned unchanged after the timers and
        /// the cluster manager are set up.
        /// </summary>
        protected override Error OnInitialize_()
        {
            Error e = base.OnInitialize_();

            ((GuiManagerBase)App.GuiManager.Instance).InputManager.InputActive += OnInputActive_;
            
            // This timer ticks every m_autoLoginTimeInterval (1000 ms), so idle time is checked
            // about once a second against the 60-second threshold.
            m_inputActiveTimer.Tick += CheckTimeSinceLastActiveInput;
            m_inputActiveTimer.Interval = new TimeSpan(0, 0, 0, 0, m_autoLoginTimeInterval);
            m_inputActiveTimer.IsEnabled = true;
            m_inputActiveTimer.Start();
            // Every 60 seconds the first panel of each mapped window is saved, but only while
            // logged in to the primary cluster.
            m_saveViewsTimer.Tick += SaveAllSavedViews_;
            m_saveViewsTimer.Interval = m_saveTimeInterval;
            m_saveViewsTimer.IsEnabled = true;
            m_saveViewsTimer.Start();

            // Every 10 seconds the primary and additional sites are polled, and a login is retried
            // after a disconnect.
            m_checkLoginAndClusterStatusTimer.Tick += CheckLoginAndClusterStatusTimer_;
            m_checkLoginAndClusterStatusTimer.Interval = m_checkLoginAndClusterStatusInterval;
            m_checkLoginAndClusterStatusTimer.IsEnabled = true;
            m_checkLoginAndClusterStatusTimer.Start();

            // BeginInvoke only queues the login start, so the modal login dialogs open after
            // initialization has returned, not inside it.
            Dispatcher.CurrentDispatcher.BeginInvoke(new VoidHandler(ClusterLoginStart_));

            m_clusterManager = new ClusterManager();

            return e;
        }

        /// <summary>
        /// Creates the instance on first use with a fixed set of capability flags; `new` hides the
        /// base Instance so callers get this type.
        /// </summary>
        public static new GuiManager Instance
        {
            get
            {
                if (ms_instance == null)
                {
                    ms_instance = (new GuiManager(
                            AppCaps_t.HideQuickSnapshotPanel |
                            AppCaps_t.DisableAliasing |
                            AppCaps_t.HideMainWindow |
                            AppCaps_t.HideHistoryPanel |
                            AppCaps_t.DisableViewGraphSettings |
                            AppCaps_t.HideLicenseWarningPanel |
                            AppCaps_t.ForceCordovaDefaults |
                            AppCaps_t.DisableSaveProcess |
                            AppCaps_t.DisableNonBufferToFileSave |
                            AppCaps_t.DisableManageLicensesMenu |
                            AppCaps_t.DisableLicenseServerConfigurationMenu |
                            AppCaps_t.DisableInspectionRequestMenu));
                }
                return ms_instance;
            }
        }

        public override ClusterManager ClusterManager => m_clusterManager;

        public static GuiManager VirtualMatrixInstance => Instance;

        public override ClientType TypeOfClient => ClientType.VirtualMatrix;
        #endregion

        /// <summary>
        /// Turning input off hides the cursor for both WPF and WinForms, and turning it on restores
        /// both. The setter raises no PropertyChanged, so each caller raises it itself.
        /// </summary>
        public bool InputActive
        {
            get { return m_bInputActive; }
            set
            {
                m_bInputActive = value;
                if (!m_bInputActive)
                {
                    Mouse.OverrideCursor = Cursors.None;
                    WFCall.Hide();
                }
                else
                {
                    Mouse.OverrideCursor = null;
                    WF.Cursor.Show();
                }
            }
        }
        public ClusterGid PrimaryClusterGid => m_primaryClusterGid;

        /// <summary>
        /// Holds the non-primary sites keyed by cluster gid; SaveSettingsManager persists this map
        /// as the additional-site list.
        /// </summary>
        public ObservableMap<ClusterGid, ClusterItem> ClusterItems { get; } = new ObservableMap<ClusterGid, ClusterItem>();

        public ClusterItem SelectedClusterItem
        {
            get { return m_selectedClusterItem; }
            set
            {
                m_selectedClusterItem = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedClusterItem)));
            }
        }
        /// <summary>
        /// Each read builds a new Command; running it shows the login panel for a non-primary site,
        /// which ends in LoginCompleted_.
        /// </summary>
        public ICommand AddSite
        {
            get
            {
                return new Command(() =>
                {
                    LoginPanelLogin_(false);
                });
            }
        }
        public ICommand RemoveSite
        {
            get
            {
                return new Command(() =>
                {
                    // Nothing happens without a selection or while the login manager reports no
                    // active login.
                    if (m_selectedClusterItem != null && ((GuiManagerBase)App.GuiManager.Instance).LoginManager.IsLoggedIn)
                    {
                        var removingClusterGid = m_selectedClusterItem.Id;
                        ClusterItem clusterItem;
                        if (ClusterItems.TryGetValue(m_selectedClusterItem.Id, out clusterItem))
                        {
                            clusterItem.Dispose();
                        }

                        // Remove is called even when the lookup failed. Saving the settings
                        // afterwards drops the site from the persisted additional-site list.
                        ClusterItems.Remove(m_selectedClusterItem.Id);
                        ((GuiManagerBase)App.GuiManager.Instance).LoginManager.Logout(removingClusterGid);
                        SaveSettingsManager();
                    }
                });
            }
        }
        public ICommand OpenClientSettings
        {
            get
            {
                return new Command(() =>
                {
                    // The dialog is disposed once the modal call returns.
                    using (var clientSettingsDial = new ClientSettingsSetupPage(this))
                    {
                        DialogManager.ShowModal(clientSettingsDial);
                    }
                });
            }
        }
        public Dictionary<SavedViewGid, IViewWindow> WindowsSaveViewGidsDictionary => m_WindowsSaveViewGidsDictionary;
        /// <summary>
        /// Creates a window, initializes it, gives it a fresh logical id and name, saves it as a
        /// new view, and maps the returned gid to the window.
        /// </summary>
        public ICommand CreateNewMonitor
        {
            get
            {
                return new Command(() =>
                {
                    IViewWindow window = CreateNewViewWindow();
                    ((VirtualMatrixViewWindow)window).Init();
                    m_WindowsSaveViewGidsDictionary[AssignDefaultValuesToNewWindows_(window)] = window;
                });
            }
        }

        public ICommand ShutDownApplication
        {
            get
            {
                return new Command(() =>
                {
                    // Passing true writes the window layout archive before the windows close.
                    PerformShutDown_(true);
                });
            }
        } 

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the cached document is replaced when both are
        /// ViewWindow.HelpDocument with different Urls, or when nothing is cached yet. Otherwise
        /// the cache is kept, even when the new document is of another type.
        /// </summary>
        public override void DisplayHelp()
        {
            App.HelpDocument helpDocument = CreateHelpDocument_();

            // If the HelpDocument Url has changed. We reuse the old help document
            // unless we encountered an error when creating
            if (helpDocument is ViewWindow.HelpDocument && m_helpDocument is ViewWindow.HelpDocument &&
                (helpDocument as ViewWindow.HelpDocument).Url != (m_helpDocument as ViewWindow.HelpDocument).Url || m_helpDocument == null)
            {
                m_helpDocument = helpDocument;
            }

            // The error box appears only when no document was ever cached and the new one is null
            // too.
            if (m_helpDocument != null)
            {
                DisplayHelpDocument_(m_helpDocument);
            }
            else
            {
                DialogManager.ShowModalMessageBox(
                    Localization.GetString("HelpDocumentError"), Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.OK, DialogManager.Icon.Error);
            }
        }

        protected override void DisplayHelpDocument_(App.HelpDocument helpDocument)
        {
            DialogManager.ShowSingletonChildModelessWithoutTheming(helpDocument);
        }

        protected override string ApplicationName => "vma";

        public override ApplicationType ApplicationType => ApplicationType.VirtualMatrix;

        /// <summary>
        /// While logged in, the user confirms, the session is torn down, and the login panel
        /// repeats until success or an accepted shutdown. While logged out, the panel is shown
        /// once.
        /// </summary>
        public ICommand LogToAnotherCluster
        {
            get
            {
                return new Command(() =>
                {
                    if (((GuiManagerBase)App.GuiManager.Instance).LoginManager.IsLoggedIn)
                    {
                        if (DialogManager.ShowModalMessageBox(Localization.GetString("VerifyClusterLogout"), null,
                            DialogManager.Buttons.OKCancel, DialogManager.Icon.Warning, false))
                        {
                            // Marking the session logged out stops the save timer from saving
                            // views during the change.
                            LoggedToCluster = false;
                            // Set before ClearData so that closing windows keeps their saved views
                            // and OnWindowClosing_ asks nothing. It also stops the status timer
                            // from starting its own login.
                            m_bIsReLogin = true;

                            ClearData();

                            // Cancelling the panel leads to the exit prompt. Declining that prompt
                            // shows the login panel again.
                            while (LoginPanelLogin_(true) != LoginResult.Success)
                            {
                                if (PerformShutDown_(false))
                                {
                                    break;
                                }
                            }

                            m_bIsReLogin = false;
                        }
                    }
                    else
                    {
                        m_bIsReLogin = true;
                        // Cleared so LoginPrimaryCompleted_ rebuilds the windows from saved views
                        // instead of re-pointing them as after a disconnect.
                        m_tryingToLogBackAfterDisconnect = false;
                        ClearData();
                        LoginPanelLogin_(true);
                        m_bIsReLogin = false;
                    }
                });
            }
        }

        /// <summary>
        /// Hides the cursor at once, without waiting for the idle timeout.
        /// </summary>
        public ICommand HideSettings
        {
            get
            {
                return new Command(() =>
                {
                    // The next input event then only clears this flag and does not turn input back
                    // on. The next idle-timer tick also clears it.
                    m_ignoreNextInput = true;
                    InputActive = false;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(InputActive)));
                });
            }
        }

        /// <summary>
        /// Returns true only when the user confirms the exit prompt with OK.
        /// </summary>
        public override bool PreShutdownQuery()
        {
            if (DialogManager.ShowModalMessageBox(
                    Localization.GetString("ExitProgramPrompt"), null,
                    DialogManager.Buttons.OKCancel,
                    DialogManager.Icon.Warning, false))
            {
                return true;
            }
            return false;
        }

        public bool LoggedToCluster
        {
            get
            {
                return m_bLoggedToCluster;
            }
            // Private so only this class's login flow changes the logged-in state; each change
            // notifies bindings.
            private set
            {
                m_bLoggedToCluster = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LoggedToCluster)));
            }
        }

        public string PrimaryClusterName
        {
            get { return m_primaryClusterName; }
            set
            {
                m_primaryClusterName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PrimaryClusterName)));
            }
        }

        protected override string HelpFile_
        {
            get { return "VirtualMatrixApplicationHelp"; }
        }

        #region Private methods
        /// <summary>
        /// Skips every prompt while shutting down or re-logging in. Closing the last window asks to
        /// exit and, on OK, saves the layout and views. Closing any other window asks Yes/No.
        /// </summary>
        protected override void OnWindowClosing_(object sender, CancelEventArgs e)
        {
            if (!m_bIsShuttingDown && !m_bIsReLogin)
            {
                if (ViewWindows.Count() == 1)
                {
                    if (!PreShutdownQuery())
                    {
                        e.Cancel = true;
                        return;
                    }

                    // The layout is written while all windows still exist, so the archive includes
                    // the window being closed.
                    SerializeAndSave();
                    // Set before the window actually closes, so OnWindowClosed_ keeps the saved
                    // view of this last window.
                    m_bIsShuttingDown = true;
                    SaveAllSavedViews_(new object(), new EventArgs());
                }
                else
                {
                    if (!DialogManager.ShowModalMessageBox(
                            Localization.GetString("CloseThisMonitorQueryText")
                            , null,
                            DialogManager.Buttons.YesNo,
                            DialogManager.Icon.Warning))
                    {
                        // On Yes the close goes ahead, and OnWindowClosed_ then deletes that
                        // monitor's saved view because neither flag is set.
                        e.Cancel = true;
                    }
                }
            }
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                // Clearing the static reference lets a later Instance call build a new manager.
                ms_instance = null;
            }
            base.Dispose(bDisposing);
        }

        protected override void OnShutdown_()
        {
            // Disposes the cluster manager and sets the field to null before the event handlers
            // are detached.
            ObjectOps.DisposeAndClear(ref m_clusterManager);

            ((GuiManagerBase)App.GuiManager.Instance).InputManager.InputActive -= OnInputActive_;

            m_saveViewsTimer.Tick -= SaveAllSavedViews_;
            m_checkLoginAndClusterStatusTimer.Tick -= CheckLoginAndClusterStatusTimer_;

            base.OnShutdown_();
        }

        protected override Form CreateViewForm_(ViewWindow.ViewWindow window)
        {
            VirtualMatrixViewForm viewForm = new VirtualMatrixViewForm();
            viewForm.Initialize(window);
            return viewForm;
        }

        /// <summary>
        /// Creates the first window only when none exists yet; LoginPrimaryCompleted_ relies on
        /// index 0 being present.
        /// </summary>
        protected override void DoCreateMainWindow_()
        {
            if (ViewWindows.Any())
            {
                return;
            }
            CreateNewViewWindow();
        }

        /// <summary>
        /// A close that is not part of shutdown or re-login deletes the window's saved view and
        /// removes it from the map. When the last mapped window goes, the layout is saved.
        /// </summary>
        protected override void OnWindowClosed_(IViewWindow closingWindow)
        {
            if (!m_bIsShuttingDown && !m_bIsReLogin)
            {
                // Dictionary Keys and Values enumerate in the same order, so index i in Values
                // matches index i in Keys.
                for (int i = 0; i < (m_WindowsSaveViewGidsDictionary.Values).Count(); i++)
                {
                    if ((m_WindowsSaveViewGidsDictionary.Values).ElementAt(i) == closingWindow)
                    {
                        // The key at index i is looked up again after Delete but before Remove,
                        // while the indexes still line up.
                        SavedViewM.Delete((m_WindowsSaveViewGidsDictionary.Keys).ElementAt(i));
                        m_WindowsSaveViewGidsDictionary.Remove((m_WindowsSaveViewGidsDictionary.Keys).ElementAt(i));

                        if ((m_WindowsSaveViewGidsDictionary.Values).Count() == 0)
                        {
                            SerializeAndSave();
                        }
                        // Leaving at once is required: the dictionary has just changed, so further
                        // ElementAt calls would not line up with i.
                        break;
                    }
                }
            }
            base.OnWindowClosed_(closingWindow);
        }

        /// <summary>
        /// Every window is a VirtualMatrixViewWindow, whatever isMainViewWindow says.
        /// </summary>
        protected override ViewWindow.ViewWindow CreateViewWindow_(bool isMainViewWindow)
        {
            return new VirtualMatrixViewWindow();
        }

        /// <summary>
        /// Returns false and changes nothing when the exit prompt is declined. Otherwise it
        /// optionally saves the layout, saves views, and closes every window from last to first.
        /// </summary>
        private bool PerformShutDown_(bool shouldSerializeAnSave)
        {
            if (PreShutdownQuery())
            {
                if (shouldSerializeAnSave)
                {
                    SerializeAndSave();
                }
                // Set before saving and closing so the close handlers neither prompt nor delete
                // saved views.
                m_bIsShuttingDown = true;
                SaveAllSavedViews_(new object(), new EventArgs());

                // The loop ends only once each Close call has taken its window out of ViewWindows.
                while (ViewWindows.Count() > 0)
                {
                    ViewWindows.ElementAt(ViewWindows.Count() - 1).Close();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Logs out of every site and stops name updates. It reduces the display to one maximized,
        /// empty first window and forgets all saved-view mappings and the primary gid.
        /// </summary>
        private void ClearData()
        {
            if (((GuiManagerBase)App.GuiManager.Instance).LoginManager.IsLoggedIn)
            {
                ((GuiManagerBase)App.GuiManager.Instance).LoginManager.Logout(m_primaryClusterGid);
            }

            ClearAdditionalSites_();

            ((GuiManagerBase)App.GuiManager.Instance).SystemCatalog.ClusterInfoChanged[m_primaryClusterGid] -= OnClusterInfoChanged_;
            // Closing windows here depends on m_bIsReLogin or shutdown flags being set so
            // OnWindowClosed_ does not delete their saved views. Both paths of
            // LogToAnotherCluster set m_bIsReLogin first.
            while (ViewWindows.Count() > 1)
            {
                ViewWindows.ElementAt(ViewWindows.Count() - 1).Close();
            }
            // uint.MaxValue - 1 is the value GetCompareResult ignores, so this placeholder id
            // never counts when the next logical id is computed.
            ViewWindows.ElementAt(0).ViewPanels.ElementAt(0).LogicalId = uint.MaxValue - 1;
            PrimaryClusterName = "";
            ((ITabPanel)ViewWindows.ElementAt(0).ViewPanels.ElementAt(0)).Close();

            ViewWindows.ElementAt(0).WindowState = WindowState.Maximized;


            // Emptying the map stops the save timer and close handlers from acting on views of the
            // old cluster.
            m_WindowsSaveViewGidsDictionary.Clear();
            m_virtualMatrixSavedInfoList.Clear();
            // With no primary gid, the status timer does nothing until a new login sets one.
            m_primaryClusterGid = null;
        }

        /// <summary>
        /// Disposes each additional site item before clearing the map, then calls the argument-less
        /// Logout.
        /// </summary>
        private void ClearAdditionalSites_()
        {
            foreach (var clusterItem in ClusterItems)
            {
                clusterItem.Dispose();
            }

            ClusterItems.Clear();

            ((GuiManagerBase)App.GuiManager.Instance).LoginManager.Logout();
        }

        /// <summary>
        /// Stores every window's SaveData in ViewWindows order, wraps them in Windows, and writes
        /// them to VirtualMatrixViewLayout.dat under the user app path. The file uses archive
        /// version 1 and compression level 6. LoginPrimaryCompleted_ reads this file back.
        /// </summary>
        private void SerializeAndSave()
        {
            SavedViewWindow[] savedWindows = new SavedViewWindow[ViewWindows.Count()];
            for (int i = 0; i < ViewWindows.Count(); i++)
            {
                IViewWindow window = ViewWindows.ElementAt(i);
                savedWindows[i] = window.SaveData();
            }
            MemoryStream memoryStream = Convert.ManagedToStream(new Windows(savedWindows));

            PbArchive archive = new PbArchive(FileSystem.UserAppPath + "\\VirtualMatrixViewLayout.dat");
            archive.Save((uint)mk_archiveVersion, CompressionType.Level6, memoryStream.ToArray());
        }

        /// <summary>
        /// Each input event restarts the idle clock. When input is off, the first event after
        /// HideSettings only clears m_ignoreNextInput. A later event turns input on if a primary
        /// cluster is set or logged in.
        /// </summary>
        private void OnInputActive_(object source, EventArgs args)
        {
            m_lastActiveInputTime = DateTime.Now;
            if (!m_bInputActive)
            {
                if (!m_ignoreNextInput)
                {
                    if (m_bLoggedToCluster || m_primaryClusterGid != null)
                    {
                        InputActive = true;
                    }
                    // Raised even when input stays off, for example before any cluster is chosen.
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(InputActive)));
                }
                m_ignoreNextInput = false;
            }
        }

        private void OnClusterInfoChanged_(ClusterInfo clusterInfo)
        {
            PrimaryClusterName = clusterInfo.Name;
        }

        /// <summary>
        /// Also called directly with placeholder arguments from the shutdown paths. Windows not in
        /// the map, or with no panels, are skipped.
        /// </summary>
        private void SaveAllSavedViews_(object sender, EventArgs e)
        {
            if (LoggedToCluster)
            {
                foreach (IViewWindow window in WindowsSaveViewGidsDictionary.Values)
                {
                    if (window.ViewPanels.Any())
                    {
                        window.ViewPanels.ElementAt(0).Save(false);
                    }
                }
            }
        }

        /// <summary>
        /// Example: last input at t and a tick at t+61 s gives 61 s &gt; 60 s, so input turns off.
        /// A tick with input already off does nothing but clear the ignore flag.
        /// </summary>
        private void CheckTimeSinceLastActiveInput(object sender, EventArgs e)
        {
            m_ignoreNextInput = false;
            if (DateTime.Now.Subtract(m_lastActiveInputTime).CompareTo(m_inputActiveTimeInterval) > 0 && m_bInputActive)
            {
                InputActive = false;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(InputActive)));
            }
        }

        protected override void OnCollaborationRequest_(CollaborationRequest request)
        {
        }

        /// <summary>
        /// Each tick, up to ten, looks for the auto-login cluster in the system catalog. Once it is
        /// found, the timer stops and an asynchronous login reports to LoginResult_. If all ten
        /// ticks fail, the eleventh stops the timer and falls back to the login panel loop.
        /// </summary>
        private void AutoLoginAttempts_(object sender, EventArgs e)
        {
            if (m_attemptsSoFar < mk_maxAutoLoginAttempts)
            {
                ++m_attemptsSoFar;
                if (((GuiManagerBase)App.GuiManager.Instance).SystemCatalog.GetCluster(ClientSettingsManager.AutoLoginCluster) != null)
                {
                    m_autoLoginTimer.IsEnabled = false;
                    m_autoLoginTimer.Stop();
                    // With Windows credentials in use, the user name and password are left null
                    // for the login call and for later reconnects.
                    bool useWinCreds = RegistryHelper.GetRegistryValue(LoginPanelDeprecated.LastLoginUseWinCredsRegistryKey, false);
                    m_primaryClusterPassword = useWinCreds ? null : ClientSettingsManager.AutoLoginParams.Password;
                    m_primaryClusterUserName = useWinCreds ? null : ClientSettingsManager.AutoLoginParams.User;
                    ((GuiManagerBase)App.GuiManager.Instance).LoginManager.Login(ClientSettingsManager.AutoLoginCluster,
                        m_primaryClusterUserName, m_primaryClusterPassword, LoginResult_);
                }
                // Returning here without a found cluster leaves the timer running, so the next
                // tick retries about a second later.
                return; 
            }

            m_autoLoginTimer.IsEnabled = false;
            m_autoLoginTimer.Stop();
            while (LoginPanelLogin_(true) != LoginResult.Success)
            {
                if (PerformShutDown_(false))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Runs from the dispatcher queue. Auto-login, when enabled in the settings, uses the
        /// retrying timer; otherwise the login panel repeats until success or an accepted shutdown.
        /// </summary>
        private void ClusterLoginStart_()
        {
            if (ClientSettingsManager.AutoLoginParams.Enabled)
            {
                m_autoLoginTimer.Tick += AutoLoginAttempts_;
                m_autoLoginTimer.Interval = new TimeSpan(0, 0, 0, 0, m_autoLoginTimeInterval);
                m_autoLoginTimer.IsEnabled = true;
                m_autoLoginTimer.Start();
            }
            else
            {
                while (LoginPanelLogin_(true) != LoginResult.Success)
                {
                    if (PerformShutDown_(false))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Callback for LoginManager.Login. On success it records the primary gid, completes the
        /// primary login, then logs in each configured additional site and stores it, replacing any
        /// item with the same gid.
        /// </summary>
        private void LoginResult_(ClusterGid id, LoginResult result, List<LoginResultOtherSession> otherSessions,
            int minimumPasswordStrength, [SuppressMessage("Minor Code Smell", "S1172:Unused method parameters should be removed", Justification = "virtual method")] byte[] totpCode)
        {
            if (result == LoginResult.Success)
            {
                m_primaryClusterGid = id;
                LoginPrimaryCompleted_(id);
                if (ClientSettingsManager.AdditionalSites != null && ClientSettingsManager.AdditionalSites.Count > 0)
                {
                    foreach (var additionalSite in ClientSettingsManager.AdditionalSites)
                    {
                        ClusterItem clusterItem = new ClusterItem(additionalSite.Gid, additionalSite.Username,
                            additionalSite.Password);
                        clusterItem.Login();
                        ClusterItems[clusterItem.Id] = clusterItem;
                    }
                }
            }
            else if (!m_tryingToLogBackAfterDisconnect)
            {
                while (LoginPanelLogin_(true) != LoginResult.Success)
                {
                    if (PerformShutDown_(false))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows a new modal login panel; cancelling returns Cancel. A primary login records the
        /// gid and credentials, then completes the primary login. Any other login only adds a
        /// ClusterItem. Success is returned whenever the dialog was accepted.
        /// </summary>
        private LoginResult LoginPanelLogin_(bool bPrimarySite)
        {
            m_loginPanel = new LoginPanelDeprecated(false, false);
            m_loginPanel.CloseCondition = LoginPanelDeprecated.LoginPanelCloseCondition.Login;

            if (!DialogManager.ShowModal(m_loginPanel))
            {
                return LoginResult.Cancel;
            }

            if (bPrimarySite)
            {
                m_primaryClusterGid = m_loginPanel.LastLoginCluster.Id;

                m_primaryClusterUserName = m_loginPanel.LastLoginUserName;
                m_primaryClusterPassword = m_loginPanel.LastLoginPassword;

                // Saving here sets ClientSettingsManager.AutoLoginCluster, which the status timer
                // uses to log back in after a disconnect.
                SaveSettingsManager();

                LoginPrimaryCompleted_(m_loginPanel.LastLoginCluster.Id);
            }
            else
            {
                LoginCompleted_(m_loginPanel.LastLoginCluster.Id);
            }

            return LoginResult.Success;
        }

        /// <summary>
        /// Does nothing until a primary gid exists. A vanished cluster, or lost availability or
        /// authentication while logged in, marks the session as disconnected. An available cluster
        /// while logged out triggers a login, unless a re-login is in progress.
        /// </summary>
        private void CheckLoginAndClusterStatusTimer_(object sender, EventArgs eventArgs)
        {
            if (m_primaryClusterGid != null)
            {
                ClusterInfo clusterInfo = Instance.SystemCatalog.GetCluster(m_primaryClusterGid);
                // && binds tighter than ||: a missing cluster always counts as lost, while an
                // unavailable or unauthenticated one counts only while logged in.
                if (clusterInfo == null || LoggedToCluster && (!clusterInfo.IsAvailable || !clusterInfo.IsAuthenticated))
                {
                    LoggedToCluster = false;
                    m_tryingToLogBackAfterDisconnect = true;
                }
                else if (!LoggedToCluster && clusterInfo.IsAvailable && !m_bIsReLogin)
                {
                    ((GuiManagerBase)App.GuiManager.Instance).LoginManager.Login(ClientSettingsManager.AutoLoginCluster,
                        m_primaryClusterUserName, m_primaryClusterPassword, LoginResult_);
                }

                // Leaving here skips only the additional-site checks; the primary handling above
                // has already run.
                if (ClientSettingsManager.AdditionalSites == null)
                {
                    return;
                }

                foreach (var additionalSite in ClientSettingsManager.AdditionalSites)
                {
                    ClusterInfo additionalClusterInfo = Instance.SystemCatalog.GetCluster(additionalSite.Gid);
                    ClusterItem clusterItem;
                    // Only sites that exist in the catalog, are available but not authenticated,
                    // and still have a ClusterItem are logged in again.
                    if (additionalClusterInfo != null && additionalClusterInfo.IsAvailable && !additionalClusterInfo.IsAuthenticated && ClusterItems.TryGetValue(additionalSite.Gid, out clusterItem))
                    {
                        clusterItem.Login();
                    }
                }
            }
        }

        /// <summary>
        /// Persists the primary gid and credentials with auto-login switched on, plus one entry per
        /// ClusterItem, so the next start takes the auto-login timer path.
        /// </summary>
        private void SaveSettingsManager()
        {
            ClientSettingsManager.AutoLoginCluster = m_primaryClusterGid;
            ClientSettingsManager.AutoLoginParams = new AutoLoginParams_t(true, m_primaryClusterUserName, m_primaryClusterPassword);
            List<AdditionalSiteLogin_t> additionalSites = new List<AdditionalSiteLogin_t>();
            foreach (var clusterItem in ClusterItems)
            {
                additionalSites.Add(new AdditionalSiteLogin_t(clusterItem.Id, clusterItem.Username, clusterItem.Password));
            }

            ClientSettingsManager.AdditionalSites = additionalSites;
            ClientSettingsManager.Save();
        }

        /// <summary>
        /// Reads the credentials from m_loginPanel, so it must run right after LoginPanelLogin_ has
        /// filled that panel.
        /// </summary>
        private void LoginCompleted_(ClusterGid loggedInCluster)
        {
            ClusterItems[loggedInCluster] = new ClusterItem(loggedInCluster, m_loginPanel.LastLoginUserName,
                m_loginPanel.LastLoginPassword);
            SaveSettingsManager();
        }

        /// <summary>
        /// Marks the session logged in and tracks the cluster name. After a disconnect, each window
        /// i is pointed back at remembered view i. Otherwise the windows are rebuilt from this
        /// app's saved views on the cluster, or one new view is made per screen.
        /// </summary>
        private void LoginPrimaryCompleted_(ClusterGid loggedInCluster)
        {
            LoggedToCluster = true;
            ((GuiManagerBase)App.GuiManager.Instance).SystemCatalog.ClusterInfoChanged[m_primaryClusterGid] += OnClusterInfoChanged_;

            PrimaryClusterName = Instance.SystemCatalog.GetCluster(m_primaryClusterGid).Name;

            IEnumerable<ISavedViewInfo> clusterSavedViews = SystemCatalog.GetClusterSavedViews(m_primaryClusterGid);

            if (m_tryingToLogBackAfterDisconnect)
            {
                m_tryingToLogBackAfterDisconnect = false;

                // Window i is paired with list entry i, so the list from the earlier login drives
                // how many windows are re-pointed.
                for (int i = 0; i < m_virtualMatrixSavedInfoList.Count(); ++i)
                {
                    ViewWindows.ElementAt(i).FocusedViewPanel.SetToView(m_virtualMatrixSavedInfoList[i].Id);
                }
            }
            else 
            {
                foreach (var savedViewInfo in clusterSavedViews)
                {
                    // Only views saved on this cluster by this client application and creator are
                    // kept, and each view is added once.
                    if (savedViewInfo.Id.ToClusterGid == m_primaryClusterGid &&
                        savedViewInfo.ClientAppGid == ClientApplicationGid &&
                        savedViewInfo.Creator == SavedViewCreator &&
                        !m_virtualMatrixSavedInfoList.Contains(savedViewInfo))
                    {
                        m_virtualMatrixSavedInfoList.Add(savedViewInfo);
                    }
                }

                if (m_virtualMatrixSavedInfoList.Count == 0)
                {
                    //Default to all monitors if there are no saved windows
                    WF.Screen[] screens = WF.Screen.AllScreens;

                    // The first window already exists, so one fewer is created. Example: three
                    // screens give two new windows, and then three new saved views are made.
                    for (int i = 1; i < screens.Count(); i++)
                    {
                        CreateNewViewWindow();
                    }

                    for (int i = 0; i < screens.Count(); i++)
                    {
                        if (i == 0)
                        {
                            ViewWindows.ElementAt(0);
                        }

                        ((VirtualMatrixViewWindow)ViewWindows.ElementAt(i)).Init();
                        m_WindowsSaveViewGidsDictionary[AssignDefaultValuesToNewWindows_(ViewWindows.ElementAt(i))] = ViewWindows.ElementAt(i);
                    }
                }
                else
                {
                    //Load saved windows and match with saved view Gids
                    PbArchiveRaw archive = new PbArchive(FileSystem.UserAppPath + "\\VirtualMatrixViewLayout.dat").Load();
                    if (archive != null)
                    {
                        MemoryStream memoryStream = new MemoryStream(archive.data);
                        Windows windows = Convert.StreamToManaged(memoryStream);

                        // Entry i of the saved-view list gets the layout window whose first saved
                        // view matches it. Entry 0 loads into the existing first window. A later
                        // entry loads into a new window, or gets an empty new one when nothing
                        // matches.
                        if (windows.SavedWindows.Count() != 0)
                        {
                            for (int i = 0; i < m_virtualMatrixSavedInfoList.Count(); ++i)
                            {
                                IEnumerable<SavedViewWindow> window = windows.SavedWindows.Where(matchedWindow => matchedWindow.SavedViews.Any() && matchedWindow.SavedViews.ElementAt(0).SavedViewGid == m_virtualMatrixSavedInfoList[i].Id);
                                // Zero matches or several matches both count as unmatched, so the
                                // window is created without layout data.
                                if (window.Count() == 1)
                                {
                                    if (i == 0)
                                    {
                                        ViewWindows.ElementAt(0).LoadData(window.ElementAt(0));
                                    }
                                    else
                                    {
                                        CreateNewViewWindow().LoadData(window.ElementAt(0));
                                    }
                                }
                                else if (i != 0)
                                {
                                    CreateNewViewWindow();
                                }

                            }
                        }
                        else
                        {
                            CreateDefaultWindowsForAllClusterSavedViews_();
                        }
                    }
                    else
                    {
                        CreateDefaultWindowsForAllClusterSavedViews_();
                    }

                    // The window count now equals the list size, so window i is initialized,
                    // pointed at view i, titled with its name and mapped under its gid.
                    for (int i = 0; i < m_virtualMatrixSavedInfoList.Count(); ++i)
                    {
                        ((VirtualMatrixViewWindow)ViewWindows.ElementAt(i)).Init();
                        ViewWindows.ElementAt(i).FocusedViewPanel.SetToView(m_virtualMatrixSavedInfoList[i].Id);
                        // A window the layout file matched had its panel's id from LoadData, before Init
                        // subscribed, and SetToView raises no change for the same id: show it.
                        ((VirtualMatrixViewWindow)ViewWindows.ElementAt(i)).OnPanelLogicalIdChanged(ViewWindows.ElementAt(i).FocusedViewPanel.LogicalId);
                        ((ITabPanel)ViewWindows.ElementAt(i).FocusedViewPanel).Text = m_virtualMatrixSavedInfoList[i].Name;
                        m_WindowsSaveViewGidsDictionary[m_virtualMatrixSavedInfoList[i].Id] = ViewWindows.ElementAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Brings the window count up to one per saved view, counting the existing first window;
        /// for example, four views give three new windows.
        /// </summary>
        private void CreateDefaultWindowsForAllClusterSavedViews_()
        {
            for (int i = 1; i < m_virtualMatrixSavedInfoList.Count(); ++i)
            {
                CreateNewViewWindow();
            }
        }

        /// <summary>
        /// Assigns the next free logical id and a "machine-name-number" title before saving the
        /// panel as a new view on the primary cluster. The view is then shared under the gid's
        /// shared session gid, and the gid is returned as the map key.
        /// </summary>
        private SavedViewGid AssignDefaultValuesToNewWindows_(IViewWindow viewWindow)
        {
            viewWindow.ViewPanels.ElementAt(0).LogicalId = GetNextAvailableClusterLogicalId_();
            ((ITabPanel)viewWindow.FocusedViewPanel).Text = Environment.MachineName + "-" + GetNextAvailableClusterNameNumber_();
            SavedViewGid savedViewGid = viewWindow.ViewPanels.ElementAt(0).Save(m_primaryClusterGid);
            viewWindow.ViewPanels.ElementAt(0).Share(savedViewGid.ToSharedViewSessionGid, false);
            return savedViewGid;
        }

        /// <summary>
        /// Finds the highest logical id among the cluster's saved views and the mapped windows,
        /// ignoring uint.MaxValue - 1. Returns 0 when nothing counted, else one more. Example: ids
        /// 0, 3 and uint.MaxValue - 1 give 4.
        /// </summary>
        private uint GetNextAvailableClusterLogicalId_()
        {
            uint inspectorNum = uint.MaxValue;
            var clusterSavedViews = SystemCatalog.GetClusterSavedViews(m_primaryClusterGid);
            foreach (var savedView in clusterSavedViews)
            {
                GetCompareResult(savedView.LogicalId, ref inspectorNum);
            }
            foreach (var window in WindowsSaveViewGidsDictionary.Values)
            {
                GetCompareResult(window.ViewPanels.ElementAt(0).LogicalId, ref inspectorNum);
            }
            if(inspectorNum == uint.MaxValue)
            {
                return 0;
            }
            else
            {
                return ++inspectorNum;
            }
        }

        /// <summary>
        /// Parses the number after "machine name-" in saved view names and mapped window titles.
        /// Returns one more than the highest, or 1 when none parse. Example: with machine name
        /// HOST, titles HOST-2, HOST-7 and HOST-x give 8.
        /// </summary>
        private uint GetNextAvailableClusterNameNumber_()
        {
            uint inspectorNum = uint.MaxValue;
            var clusterSavedViews = SystemCatalog.GetClusterSavedViews(m_primaryClusterGid);
            foreach (var savedView in clusterSavedViews)
            {
                if(savedView.Name.StartsWith(Environment.MachineName + "-"))
                {
                    if(uint.TryParse(savedView.Name.Substring((Environment.MachineName + "-").Length), out uint result))
                    {
                        GetCompareResult(result, ref inspectorNum);
                    }
                }
            }
            foreach (var window in WindowsSaveViewGidsDictionary.Values)
            {
                string text = ((ITabPanel)window.ViewPanels.ElementAt(0)).Text;
                if (text.StartsWith(Environment.MachineName + "-"))
                {
                    if(uint.TryParse(text.Substring((Environment.MachineName + "-").Length), out uint result))
                    {
                        GetCompareResult(result, ref inspectorNum);
                    }
                }
            }
            if(inspectorNum == uint.MaxValue)
            {
                return 1;
            }
            else
            {
                return ++inspectorNum;
            }
        }

        /// <summary>
        /// Keeps the running maximum in val, using uint.MaxValue for "nothing yet". That means the
        /// first counted value, even 0, is always taken.
        /// </summary>
        private uint GetCompareResult(uint comparedTo, ref uint val)
        {
            if ((val == uint.MaxValue || comparedTo > val))
            {   
                if(comparedTo != uint.MaxValue - 1)//Use for default view when no other views are found
                {
                    val = comparedTo;
                }
            }
            return val;
        }

        protected override string ClientSettingsFile_
        {
            get { return "VirtualMatrixSettings.dat"; }
        }

        /// <summary>
        /// License notifications are ignored by this client.
        /// </summary>
        protected override void OnNotifyLicenseAttention_()
        {
        }

        protected override void OnNotifyLicenseReactivation_()
        {
        }

        protected override void OnNotifyAccessControlCertChanged_()
        {
        }

        public override Creator SavedViewCreator => Creator.VirtualMatrix;

        #endregion

        #region variables
        
        /// <summary>
        /// Hides the base event; this class's property setters and commands raise this one.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Links each saved view gid to the window showing it. Windows missing here are neither
        /// auto-saved nor deleted on close.
        /// </summary>
        private Dictionary<SavedViewGid, IViewWindow> m_WindowsSaveViewGidsDictionary = new Dictionary<SavedViewGid, IViewWindow>();
        /// <summary>
        /// Saved views of the primary cluster; after login, entry i belongs to ViewWindows index i.
        /// </summary>
        private List<ISavedViewInfo> m_virtualMatrixSavedInfoList = new List<ISavedViewInfo>();
        private DispatcherTimer m_autoLoginTimer = new DispatcherTimer();
        private DispatcherTimer m_inputActiveTimer = new DispatcherTimer();
        /// <summary>
        /// Idle threshold: input turns off once more than 60 seconds pass without an input event.
        /// </summary>
        private TimeSpan m_inputActiveTimeInterval = new TimeSpan(0, 0, 0, 60);
        private DateTime m_lastActiveInputTime = DateTime.Now;
        private DispatcherTimer m_saveViewsTimer = new DispatcherTimer();
        private TimeSpan m_saveTimeInterval = new TimeSpan(0, 0, 0, 60);
        private DispatcherTimer m_checkLoginAndClusterStatusTimer = new DispatcherTimer();
        private TimeSpan m_checkLoginAndClusterStatusInterval = new TimeSpan(0, 0, 0, 10);

        
        
        /// <summary>
        /// Version number stored with the layout archive.
        /// </summary>
        private const int mk_archiveVersion = 1;
        private const int mk_maxAutoLoginAttempts = 10;
        /// <summary>
        /// Counts auto-login ticks; nothing in this class resets it.
        /// </summary>
        private int m_attemptsSoFar = 0;
        /// <summary>
        /// Milliseconds between ticks of both the auto-login timer and the idle-check timer.
        /// </summary>
        private const int m_autoLoginTimeInterval = 1000;
        private bool m_bInputActive = false;
        /// <summary>
        /// Set by HideSettings; cleared by the next input event or the next idle-check tick.
        /// </summary>
        private bool m_ignoreNextInput = false;
        private bool m_bIsShuttingDown = false;
        private LoginPanelDeprecated m_loginPanel;
        private string m_primaryClusterUserName = "";
        private string m_primaryClusterPassword = "";
        /// <summary>
        /// True while the user switches clusters; closing windows then keeps saved views, and the
        /// status timer does not log in.
        /// </summary>
        private bool m_bIsReLogin = false;
        private bool m_bLoggedToCluster = false;
        /// <summary>
        /// True after a detected disconnect; it makes LoginPrimaryCompleted_ re-point windows and
        /// keeps a failed login from opening the panel.
        /// </summary>
        private bool m_tryingToLogBackAfterDisconnect = false;
        private ClusterGid m_primaryClusterGid;
        private static GuiManager ms_instance;
        private ClusterManager m_clusterManager;
        private App.HelpDocument m_helpDocument;
        private string m_primaryClusterName;
        private ClusterItem m_selectedClusterItem;
        #endregion
    }
}
