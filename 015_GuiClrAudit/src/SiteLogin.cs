/*
 * Runs a login tab that lists the sites known to the system catalog, lets the user filter, sort
 * and select them, and logs into or out of the selected ones with native, Windows, cloud or
 * FedAuth credentials. The constructor reads saved preferences, subscribes to catalog,
 * login-manager and notification events, and builds a filtered, name-sorted view over
 * AvailableSites; Dispose detaches the same handlers. Catalog events add or remove nodes, and
 * per-cluster change events keep each node's Info current and re-evaluate CanLogin and CanLogout.
 * Turning CloudLogin on embeds a browser that watches for a token cookie; when the cookie arrives
 * the browser is removed, Login runs, and the cloud's claimed servers are added in the background.
 * The notify and startup toggles set HasUnsavedChanges and are persisted by DoSaveSettings_, which
 * Close offers to run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

using GuiClr;
using GuiClr.App;
using GuiClr.App.Helpers;
using GuiClr.App.LoginMgmt;
using GuiClr.Audit;
using GuiClr.Base.Helpers;
using GuiClr.Commands;
using GuiClr.Configs;
using GuiClr.Controls;
using GuiClr.Res;
using GuiClr.WpfBase;

using EagleClr;
using WebBrowser = GuiClr.Controls.WebBrowser;
using LoginResults = GuiClr.App.LoginMgmt.LoginResults;
using ClusterInfo = GuiClr.App.ClusterInfo;
using Localization = EagleClr.Localization;
using RegistryHelper = GuiClr.Base.Helpers.RegistryHelper;
using ResourceLoader = GuiClr.Res.ResourceLoader;

namespace GuiClr.Audit {

    /// <summary>
    /// Tab panel acting as the view model for its own SiteLoginView, implementing ILoginObject so
    /// the login manager can route login and logout requests to it.
    /// </summary>
    public class SiteLogin : TabPanel, ILoginObject {
        /// <summary>
        /// Order matters here: the settings are copied in through setters that mark
        /// HasUnsavedChanges, so the flag is reset afterwards. Existing clusters are seeded through
        /// the same handler as later catalog changes, so each of them gets its per-id subscription.
        /// </summary>
        public SiteLogin()
            : base(null, null) {
            // Binding the view to this instance lets the XAML resolve every property below by
            // name.
            m_ui.DataContext = this;
            Text = Localization.GetString("LoginTitle");
            Image = ResourceLoader.GetImageSource("GlyphIconsLogin");
            // The saved user name is read with k_administratorUserName given as the default value,
            // and the saved Windows-login choice with false.
            m_userName = RegistryHelper.GetRegistryValueDeprecated(k_lastLoginUsernameRegistryKey, k_administratorUserName);
            m_bWindowsLogin = RegistryHelper.GetRegistryValueDeprecated(k_lastLoginUseWinCredsRegistryKey, false);

            SetGlobalSynchronization( false );
            SetGlobalSynchronizationEnable( false );

            OnNotifyOnNewConnectionChanged_();
            OnShowSiteLoginOnStartup_();

            // An empty removed list makes the list-changed handler only add nodes and subscribe to
            // each cluster's change event.
            OnAvailableClusterListChanged_( GuiManager.Instance.SystemCatalog.Clusters, new List<ClusterGid>() );

            GuiManager.Instance.LoginManager.LoginRequested += OnLoginRequested_;
            GuiManager.Instance.LoginManager.LogoutRequested += OnLogoutRequested_;
            GuiManager.Instance.ClientSettingsManager.NotifyOnNewConnectionChanged += OnNotifyOnNewConnectionChanged_;
            GuiManager.Instance.SystemCatalog.ClusterInfoListChanged += OnAvailableClusterListChanged_;

            GuiManager.Instance.NotificationManager.OnLoginNotifyLicenseAttention += OnLoginNotifyLicenseAttention_;
            GuiManager.Instance.NotificationManager.OnLoginNotifyLicenseReactivation += OnLoginNotifyLicenseReactivation_;
            GuiManager.Instance.NotificationManager.OnLoginNotifyDeviceError += OnLoginNotifyDeviceError_;

            // Both settings setters above mark the panel dirty when a stored value differs from
            // the default true. For example, a stored NotifyOnNewConnection of false would flip
            // the flag on, so it is cleared here.
            HasUnsavedChanges = false;

            m_selectedItems.CollectionChanged += OnSelectedItemsCollectionChanged_;

            // GetDefaultView returns the shared default view of the collection, so every binding
            // to AvailableSites sees the same filter and sort.
            SortedSites = CollectionViewSource.GetDefaultView( AvailableSites );

            SortedSites.Filter =  FilterAvailableSites_;
            // The sort uses the property path Info.Name on each SiteLoginNode, giving ascending
            // site names.
            SortedSites.SortDescriptions.Add( new SortDescription( "Info.Name", ListSortDirection.Ascending ) );

            // The panel that hosts the cloud browser; ConstructBrowser_ and DisposeBrowser_ add to
            // it and clear it.
            m_browserStackPanel = (StackPanel)m_ui.FindName( "BrowserStackPanel" );
        }

        /// <summary>
        /// Per-node handlers are detached by each node's Info.Id before the list is cleared,
        /// because clearing first would lose the ids they were registered under.
        /// </summary>
        public override void Dispose() {
            GuiManager.Instance.LoginManager.LoginRequested -= OnLoginRequested_;
            GuiManager.Instance.LoginManager.LogoutRequested -= OnLogoutRequested_;
            GuiManager.Instance.ClientSettingsManager.NotifyOnNewConnectionChanged -= OnNotifyOnNewConnectionChanged_;
            GuiManager.Instance.SystemCatalog.ClusterInfoListChanged -= OnAvailableClusterListChanged_;

            GuiManager.Instance.NotificationManager.OnLoginNotifyLicenseAttention -= OnLoginNotifyLicenseAttention_;
            GuiManager.Instance.NotificationManager.OnLoginNotifyLicenseReactivation -= OnLoginNotifyLicenseReactivation_;
            GuiManager.Instance.NotificationManager.OnLoginNotifyDeviceError -= OnLoginNotifyDeviceError_;

            m_selectedItems.CollectionChanged -= OnSelectedItemsCollectionChanged_;
            foreach( var node in AvailableSites ) {
                GuiManager.Instance.SystemCatalog.ClusterInfoChanged[node.Info.Id] -= OnClusterInfoChanged_;
            }
            AvailableSites.Clear();

            base.Dispose();
        }

        /// <summary>
        /// Handles catalog additions and removals. For example, with added {A, B} and removed {C},
        /// two nodes are appended and subscribed, C's handler is detached and its node removed if
        /// present, HasSitesAvailable is raised, and TriggerLoginsAvailable runs once because
        /// something was added.
        /// </summary>
        private void OnAvailableClusterListChanged_( IEnumerable<ClusterInfo> added, IEnumerable<ClusterGid> removed ) {
            // The added sequence is enumerated twice (the loop and the Any check), so it is
            // materialized once unless it is already a list.
            var addedList = added as IList<ClusterInfo> ?? added.ToList();
            foreach( var info in addedList ) {
                if( info == null ) {
                    continue;
                }
                GuiManager.Instance.SystemCatalog.ClusterInfoChanged[info.Id] += OnClusterInfoChanged_;

                AvailableSites.Add(new SiteLoginNode(info, this, null));
            }
            foreach( ClusterGid id in removed ) {
                // The handler is detached for every removed id, even when no matching node is
                // held.
                GuiManager.Instance.SystemCatalog.ClusterInfoChanged[id] -= OnClusterInfoChanged_;

                var item = AvailableSites.FirstOrDefault(s => s.Info.Id.Equals(id));
                if( item != null ) {
                    AvailableSites.Remove( item );
                }
            }

            RaisePropertyChanged_( "HasSitesAvailable" );

            if( addedList.Any() ) {
                TriggerLoginsAvailable();
            }
        }

        /// <summary>
        /// Filter predicate for SortedSites. Besides accepting or rejecting a node, it writes the
        /// result into node.IsVisible, which CanLogin and CanLogout later read.
        /// </summary>
        private bool FilterAvailableSites_( object obj )
        {
            SiteLoginNode node = obj as SiteLoginNode;
            if( node == null) {
                return false;
            }

            // Case-insensitive substring match on the site name; for example, the search text
            // "lab" matches a site named "Main Lab". An empty search or the hint text shows every
            // site.
            bool bMatch = IsSearchTextEmpty_(SearchText ) || node.Info.Name.IndexOf(SearchText, StringComparison.OrdinalIgnoreCase) >= 0;

            node.IsVisible = bMatch;

            return node.IsVisible;
        }

        private bool IsSearchTextEmpty_(string searchText ) {
            // The localized hint text counts as empty, so the placeholder shown in the search box
            // does not hide every site.
            return string.IsNullOrEmpty(searchText) || searchText == Localization.GetString("LoginSearchTextHint");
        }

        /// <summary>
        /// Selection changes alter which login or logout actions apply, so the view must re-query
        /// its button states.
        /// </summary>
        private void OnSelectedItemsCollectionChanged_( object sender, NotifyCollectionChangedEventArgs e )
        {
            // need to do some login/logout checks
            RaisePropertyChanged_( "CanLogin" );
            RaisePropertyChanged_( "CanLogout" );

            RaisePropertyChanged_( "HasSelection" );
        }

        /// <summary>
        /// Applies a new ClusterInfo snapshot to the matching node. The old snapshot is compared
        /// before it is replaced, because both the authentication and the availability transitions
        /// are detected against it.
        /// </summary>
        private void OnClusterInfoChanged_( ClusterInfo info ) {
            if( info == null ) {
                return;
            }

            var heldInfo = m_availableSites.FirstOrDefault( s => s.Info.Id.Equals( info.Id ) );
            if( heldInfo == null ) {
                return;
            }

            // when we make a connection happen, notify
            if (heldInfo.Info.IsAuthenticated == false && info.IsAuthenticated)
            {
                SetPending_(heldInfo, false);
            }

            // Captured before the replacement so the availability transition can still be seen
            // afterwards.
            bool bWasAvailable = heldInfo.Info.IsAvailable;
            heldInfo.Info = info;

            // check for existing selection
            if( m_selectedItems.Any( s => s.Info.Id.Equals( info.Id ) ) ) {
                RaisePropertyChanged_( "CanLogin" );
                RaisePropertyChanged_( "CanLogout" );
            }

            // if this site goes back to 'available', trigger the "site is available" notification
            if( info.IsAvailable && bWasAvailable == false ) {
                TriggerLoginsAvailable();
            }
        }

        /// <summary>
        /// Copies the setting through the property setter, so the view is notified; the setter
        /// ignores an unchanged value.
        /// </summary>
        private void OnNotifyOnNewConnectionChanged_() {
            NotifyOnNewConnection = GuiManager.Instance.ClientSettingsManager.NotifyOnNewConnection;
        }

        private void OnShowSiteLoginOnStartup_() {
            ShowSiteLoginOnStartup = GuiManager.Instance.ClientSettingsManager.DisplayLoginOnStartup;
        }

        /// <summary>
        /// HasSelection and HasSitesAvailable are computed on each read; callers raise their change
        /// notifications when the collections change.
        /// </summary>
        public bool HasSelection => m_selectedItems.Any();

        public bool HasSitesAvailable => m_availableSites.Any();

        /// <summary>
        /// Exposed as a non-generic IList, with SiteLoginNode items, for the view's selection to
        /// bind to.
        /// </summary>
        public IList SelectedItems => m_selectedItems;

        public ObservableCollection<SiteLoginNode> AvailableSites => m_availableSites;

        public ICollectionView SortedSites
        {
            get { return m_sortedSites; }
            set { m_sortedSites = value; }
        }

        /// <summary>
        /// Setting this re-runs the filter over every node, which rewrites each IsVisible, so
        /// CanLogin and CanLogout can change with it.
        /// </summary>
        public string SearchText
        {
            get { return m_searchText; }
            set
            {
                m_searchText = value;
                SortedSites.Refresh();
                // Changing the search text changes node visibility through the filter, so CanLogin
                // and CanLogout have to be re-evaluated.
                RaisePropertyChanged_( "CanLogin" );
                RaisePropertyChanged_( "CanLogout" );
            }
        }

        public override bool ShowSystemTree => false;

        public override FrameworkElement TabContent => m_ui;

        /// <summary>
        /// An empty user name blocks CanLogin only in native mode; the Windows, cloud and FedAuth
        /// modes log in without it.
        /// </summary>
        public string UserName {
            get {
                return m_userName;
            }
            set {
                SetValue_( ref m_userName, value, () => UserName );
                RaisePropertyChanged_( "CanLogin" );
            }
        }

        public string Password {
            get {
                return m_password;
            }
            set {
                SetValue_( ref m_password, value, () => Password );
            }
        }

        /// <summary>
        /// Truth table for the next two properties: Windows or cloud mode needs neither field,
        /// FedAuth mode needs a user name but no password, and native mode needs both.
        /// </summary>
        public bool RequiresUsername => !m_bWindowsLogin && !m_bCloudLogin;

        public bool RequiresPassword => !m_bWindowsLogin && !m_bCloudLogin && !m_bFedAuthLogin;

        /// <summary>
        /// Unlike the cloud and FedAuth toggles, this setter has no equality guard and does not
        /// mark unsaved changes; the choice is written to the registry when Login runs.
        /// </summary>
        public bool WindowsLogin {
            get {
                return m_bWindowsLogin;
            }
            set {
                SetValue_( ref m_bWindowsLogin, value, () => WindowsLogin );
                RaisePropertyChanged_( "RequiresUsername" );
                RaisePropertyChanged_( "RequiresPassword" );
                RaisePropertyChanged_( "CanLogin" );
            }
        }

        /// <summary>
        /// Flashes the tab to announce newly available sites, only when the user enabled that
        /// notification and the tab is not already active.
        /// </summary>
        public void TriggerLoginsAvailable()
        {
            if( NotifyOnNewConnection && !Active ) {
                Flash_();
            }
        }

        /// <summary>
        /// True only when the login manager allows logins, the application has the LOGIN
        /// capability, at least one selected node is authenticated and not connecting, and every
        /// selected node is visible. For example, selecting one authenticated site and one site
        /// hidden by the search gives false.
        /// </summary>
        public bool CanLogout {
            get {
                if (GuiManager.Instance.LoginManager.CanLogin == false ||
                    GuiManager.Instance.HasCap(AppCaps_t.LOGIN) == false ||
                    m_selectedItems == null ) {
                    return false;
                }

                // are there any selected items that can be logged out of?
                if( m_selectedItems.Any( s => s.Info.IsAuthenticated && !s.IsConnecting ) ) {
                    return m_selectedItems.All( i => i.IsVisible );
                }

                return false;
            }
        }

        /// <summary>
        /// Needs a selected node that is unauthenticated, available and not connecting, requires
        /// every selected node to be visible, and is blocked while settings are being saved. In
        /// native mode it additionally requires a non-empty user name.
        /// </summary>
        public bool CanLogin {
            get {
                if( GuiManager.Instance.LoginManager.CanLogin == false ||
                    GuiManager.Instance.HasCap( AppCaps_t.LOGIN ) == false ||
                    m_selectedItems == null ) {
                    return false;
                }

                // are there any selected items that can be logged into?
                if( m_selectedItems.Any( s => !s.Info.IsAuthenticated && s.Info.IsAvailable && !s.IsConnecting ) &&
                    m_selectedItems.All( i => i.IsVisible ) && !IsSavingSettings ) {
                    if (string.IsNullOrEmpty(m_userName) && !m_bWindowsLogin && !m_bCloudLogin && !m_bFedAuthLogin)
                    {
                        return false;
                    }

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Logs out only the selected nodes that are authenticated and not mid-connection; the rest
        /// are skipped.
        /// </summary>
        public void Logout() {
            if( m_selectedItems == null || !m_selectedItems.Any() ) {
                return;
            }

            foreach( SiteLoginNode node in m_selectedItems.Where( node => node.Info.IsAuthenticated && !node.IsConnecting ) ) {
                GuiManager.Instance.LoginManager.Logout( node.Info.Id );
            }
        }

        /// <summary>
        /// Logs into each eligible selected node in turn. Warning counters are reset so each
        /// license or device warning can show once for this batch, and the user name and Windows
        /// flag are saved to the registry before any attempt.
        /// </summary>
        public void Login() {
            if( m_selectedItems == null || !m_selectedItems.Any() ) {
                return;
            }

            m_notifyUnlicensedCount = 0;
            m_notifyLicenseReactivationCount = 0;
            m_notifyDeviceErrorCount = 0;

            RegistryHelper.SetRegistryValueDeprecated(k_lastLoginUsernameRegistryKey, m_userName);
            RegistryHelper.SetRegistryValueDeprecated(k_lastLoginUseWinCredsRegistryKey, m_bWindowsLogin);

            var controller = new LoginController();

            foreach( SiteLoginNode node in m_selectedItems.Where( node => !node.Info.IsAuthenticated && node.Info.IsAvailable && !node.IsConnecting ) ) {
                Gid gid = null;

                // With SelectLoginServer enabled and servers known for the cluster, the user picks
                // a login server; cancelling skips only this node.
                if( GuiManager.Instance.ConfigItemManager.GetBoolConfigItem( ConfigItemNames.SelectLoginServer ) ) {
                    List<IServerInfo> servers = GuiManager.Instance.SystemCatalog.GetServers( node.Info.Id ).ToList();

                    if( servers.Any() ) {
                        // If no server is passed in, show login dialog to allow user to select server
                        var list = new LoginServerList {
                            Servers = servers,
                            SelectedServer = servers.FirstOrDefault()
                        };

                        if( !DialogManager.ShowModalMessageBox( list, Localization.GetString( "LoginSelectLoginServerTitle" ), DialogManager.Buttons.OKCancel ) ) {
                            // Stop The Login Process Since User Has Chose Not To Contact A Login Server 
                            continue;
                        }

                        gid = list.SelectedServer.Id;
                    }
                }

                // Without a chosen server, the login targets the cluster's own id.
                Gid targetGid = gid ?? node.Info.Id;

                // Windows mode sends neither a user name nor a password.
                string userName = m_bWindowsLogin ? null : m_userName;
                string password = null;

                // check for native vs. WinLogin
                if (!m_bWindowsLogin)
                {
                    if (m_bCloudLogin)
                    {
                        try
                        {
                            var handler = new CloudCredentialHandler(m_loginToken, m_cloudHost, null, null, null, null, null);
                            // In cloud mode the password is an access token fetched for the
                            // target's cluster using the token and host captured from the browser
                            // cookie.
                            password = handler.RetrieveAccessTokenForCluster(targetGid.ToClusterGid);
                        }
                        catch (Exception ex)
                        {
                            sr_logger.Error($"Failed to retrieve cloud access token: {ex}");
                            // A token failure is logged and ends the whole method, so the
                            // remaining selected nodes are not attempted.
                            return;
                        }
                    }
                    else
                    {
                        password = m_password;
                    }
                }

                // keep these for renew login
                m_lastUserName = userName;
                m_lastPassword = password;

                // Marking the node pending before calling the controller removes it from CanLogin
                // until the completion callback or the authentication change clears it.
                SetPending_( node, true );

                // The callback captures this node's user name and password, so LoginCompleted
                // reports the credentials actually used for the cluster that completed.
                controller.Login(GuiManager.Instance, targetGid, node.Info.Name, userName, password, LoginResultCondition.None, clusterGid => OnLoginComplete_(clusterGid, userName, password), m_bWindowsLogin, false, m_bCloudLogin, m_bFedAuthLogin );
            }
        }

        public void FindServer() {
            DialogManager.ShowModal( new FindServerForm() );
        }

        /// <summary>
        /// A new command instance is created on each read of the property.
        /// </summary>
        public ICommand SaveSettingsCommand => new AwaitableDelegateCommand( DoSaveSettings_ );

        /// <summary>
        /// The two toggle values are pushed to the settings manager on the calling thread, and only
        /// Save runs on the thread pool. IsSavingSettings is true while Save runs, which keeps
        /// CanLogin false, and the dirty flag is cleared after the await.
        /// </summary>
        public async Task DoSaveSettings_() {
            GuiManager.Instance.ClientSettingsManager.NotifyOnNewConnection = m_bNotifyOnNewConnection;
            GuiManager.Instance.ClientSettingsManager.DisplayLoginOnStartup = m_bShowSiteLoginOnStartup;

            // Save client settings on a separate thread so we don't block response to the user modifying the toggle switch
            await Task.Run(() =>
            {
                IsSavingSettings = true;
                GuiManager.Instance.ClientSettingsManager.Save();
            });

            HasUnsavedChanges = false;
            IsSavingSettings = false;
        }

        /// <summary>
        /// The node may no longer be held if the site was removed meanwhile; SetPending_ ignores
        /// null, and LoginCompleted is still raised.
        /// </summary>
        private void OnLoginComplete_( ClusterGid id, string username, string password ) {
            SiteLoginNode node = AvailableSites.FirstOrDefault( s => s.Info.Id.Equals( id ) );
            SetPending_( node, false );

            // Let external consumers handle this event
            if (LoginCompleted != null)
            {
                LoginCompleted(id, username, password);
            }
        }

        /// <summary>
        /// Updates the node's connecting flag and re-queries the buttons. Ending the pending state
        /// also empties Password, so each finished attempt clears the typed password.
        /// </summary>
        private void SetPending_( SiteLoginNode site, bool bConnecting ) {
            if( site != null ) {
                site.IsConnecting = bConnecting;
                if (bConnecting == false)
                {
                    // Clear password
                    Password = string.Empty;
                }
                RaisePropertyChanged_( "CanLogin" );
                RaisePropertyChanged_( "CanLogout" );
            }
        }

        /// <summary>
        /// The requested id is not used; both handlers act on the current selection.
        /// </summary>
        private void OnLoginRequested_( ClusterGid id ) {
            Login();
        }

        private void OnLogoutRequested_( ClusterGid id ) {
            Logout();
        }

        /// <summary>
        /// After the base close, unsaved toggles prompt the user and are saved on OK; the password
        /// is cleared whether or not anything was saved.
        /// </summary>
        public override void Close() {
            base.Close();

            if( HasUnsavedChanges ) {
                bool bResult = DialogManager.ShowModalMessageBox( Localization.GetString("LoginSaveSettingsPrompt"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OKCancel, DialogManager.Icon.Query );
                if( bResult ) {
                    DoSaveSettings_();
                }
            }

            Password = string.Empty;
        }

        public bool FindServersButtonAvailable
        {
            get { return m_findServersButtonAvailable; }
            set { m_findServersButtonAvailable = value; }
        }

        public bool HasUnsavedChanges
        {
            get { return m_bHasUnsavedChanges; }
            set { SetValue_( ref m_bHasUnsavedChanges, value, () => HasUnsavedChanges ); }
        }

        public bool IsSavingSettings {
            get {
                return m_bIsSavingSettings;
            }
            set {
                SetValue_( ref m_bIsSavingSettings, value, () => IsSavingSettings );
            }
        }

        /// <summary>
        /// The equality guard prevents duplicate notifications and a second browser build or
        /// teardown. Turning cloud mode on creates the login browser, and turning it off removes
        /// it.
        /// </summary>
        public bool CloudLogin
        {
            get
            {
                return m_bCloudLogin;
            }
            set
            {
                if (value == m_bCloudLogin)
                    return;
                SetValue_(ref m_bCloudLogin, value, () => CloudLogin);

                RaisePropertyChanged_("RequiresUsername");
                RaisePropertyChanged_("RequiresPassword");
                RaisePropertyChanged_("CloudLogin");
                RaisePropertyChanged_("CanLogin");

                HasUnsavedChanges = true;

                if (m_bCloudLogin)
                {
                    ConstructBrowser_();
                }
                else
                {
                    DisposeBrowser_();
                }
            }
        }

        /// <summary>
        /// CloudLoginEnabled and FedAuthLoginEnabled re-read their configuration item on every
        /// access.
        /// </summary>
        public bool CloudLoginEnabled => GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.EnableCloudLogin);

        public bool FedAuthLogin
        {
            get
            {
                return m_bFedAuthLogin;
            }
            set
            {
                if (value == m_bFedAuthLogin)
                    return;
                SetValue_(ref m_bFedAuthLogin, value, () => FedAuthLogin);

                RaisePropertyChanged_("RequiresPassword");
                RaisePropertyChanged_("CanLogin");

                HasUnsavedChanges = true;
            }
        }

        public bool FedAuthLoginEnabled => GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.EnableFederatedAuthentication);


        /// <summary>
        /// True when the login policy read from the policy settings includes the ACS flag; the
        /// policy is read again on each access.
        /// </summary>
        public bool AcsAuthLoginEnabled
        {
            get
            {
                var policy = PolicyControlSettings.GetLoginPolicyValue();
                return policy.HasFlag(LoginPolicies.ACS);
            }
        }


        /// <summary>
        /// Both toggles below are written to the settings manager only by DoSaveSettings_; until
        /// then they only mark the panel dirty.
        /// </summary>
        public bool NotifyOnNewConnection
        {
            get { return m_bNotifyOnNewConnection; }
            set
            {
                if (value == m_bNotifyOnNewConnection)
                    return;

                SetValue_(ref m_bNotifyOnNewConnection, value, () => NotifyOnNewConnection);
                HasUnsavedChanges = true;
            }
        }

        public bool ShowSiteLoginOnStartup
        {
            get { return m_bShowSiteLoginOnStartup; }
            set
            {
                if (value == m_bShowSiteLoginOnStartup)
                    return;

                SetValue_(ref m_bShowSiteLoginOnStartup, value, () => ShowSiteLoginOnStartup);
                HasUnsavedChanges = true;
            }
        }

        /// <summary>
        /// The counter makes the warning modal only on the first notification after Login resets
        /// it. A second or later notification in the same batch is silent, and the report-generator
        /// application type never shows it. The two handlers below follow the same rule.
        /// </summary>
        private void OnLoginNotifyLicenseAttention_()
        {
            m_notifyUnlicensedCount++;

            if( m_notifyUnlicensedCount <= 1 && GuiManager.Instance.ApplicationType != ApplicationType.ReportGenerator )
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("LoginUnlicensed"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Warning);
            }
        }

        private void OnLoginNotifyLicenseReactivation_()
        {
            m_notifyLicenseReactivationCount++;

            if (m_notifyLicenseReactivationCount <= 1 && GuiManager.Instance.ApplicationType != ApplicationType.ReportGenerator )
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("LoginLicenseReactivationRequired"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Warning);
            }
        }

        private void OnLoginNotifyDeviceError_()
        {
            m_notifyDeviceErrorCount++;

            if (m_notifyDeviceErrorCount <= 1 && GuiManager.Instance.ApplicationType != ApplicationType.ReportGenerator )
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("NotificationDeviceError"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Warning);
            }
        }

        /// <summary>
        /// Reacts only to the configured token cookie, and only while cloud mode is on and the
        /// cookie carries a domain.
        /// </summary>
        private void RequestedCookieFoundHandler_( Cookie netCookie )
        {
            if (CloudLogin == false || netCookie.Name != k_acsTokenCookieName)
            {
                return;
            }

            if (string.IsNullOrEmpty(netCookie.Domain))
            {
                return;
            }

            var domain = netCookie.Domain[0] == '.' ? netCookie.Domain.Substring(1) : netCookie.Domain;
            // The token is kept in cookie-header form, name=value followed by a semicolon, for
            // CloudCredentialHandler.
            m_loginToken = $"{netCookie.Name}={netCookie.Value};";
            m_cloudHost = $"https://{domain}";
            sr_logger.Debug($"Cloud login token found on {m_cloudHost}");

            // The browser is torn down before logging in, and server discovery then runs on the
            // thread pool so the UI thread is not blocked.
            DisposeBrowser_();

            Login();
            Task.Run(() => AddServerEndpoints_());
        }


        /// <summary>
        /// Builds the cloud login browser at most once. The URL combines the configured base URL
        /// with the login endpoint using standard relative-URI resolution; a malformed value is
        /// logged and no browser is created.
        /// </summary>
        private void ConstructBrowser_()
        {
            // Don't re-load the web browser if it's already created
            if (m_browser != null)
            {
                return;
            }

            string cloudLoginUrl;
            try
            {
                var authority = new Uri (new Uri(GuiManager.Instance.ConfigItemManager.GetStringConfigItem(ConfigItemNames.DefaultACSBaseUrl)), GuiManager.Instance.ConfigItemManager.GetStringConfigItem(ConfigItemNames.DefaultACSLoginEndpoint));
                cloudLoginUrl = authority.AbsoluteUri;
            }
            catch(UriFormatException)
            {
                sr_logger.Error($"Failed to construct the ACS url");
                return;
            }

            sr_logger.Debug($"Sitelogin constructing CloudBrowser: {cloudLoginUrl}");

            // move the handle cookie into the web object
            m_browser = new WebBrowser();
            m_browser.RaiseRequestedCookieFound += RequestedCookieFoundHandler_;
            // Registers the token cookie name so the browser raises RequestedCookieFound when that
            // cookie appears.
            m_browser.AddCookieRequest( k_acsTokenCookieName );

            // Expands the browser to the limits of the view port.
            m_browser.HorizontalAlignment = HorizontalAlignment.Stretch;
            m_browser.VerticalAlignment = VerticalAlignment.Stretch;
            // The minimum size keeps the embedded login page at least 960 by 540 inside the stack
            // panel.
            m_browser.MinHeight = 540;
            m_browser.MinWidth = 960;

            m_browser.CurrentUrl = cloudLoginUrl;
            m_browser.BindableSource = cloudLoginUrl;

            m_browserStackPanel.Children.Add(m_browser);
        }

        /// <summary>
        /// Idempotent teardown. Clearing the host panel first takes the control out of the visual
        /// tree before it is disposed, and nulling the field lets ConstructBrowser_ build a fresh
        /// one.
        /// </summary>
        private void DisposeBrowser_()
        {
            // Don't dispose the browser if its already null
            if (m_browser == null)
                return;

            sr_logger.Debug("Sitelogin disposing CloudBrowser");

            m_browserStackPanel.Children.Clear();
            m_browser.Dispose();
            m_browser = null;
        }

        /// <summary>
        /// Fetches the cloud's claimed servers with the captured token and asks the cluster manager
        /// to add each CONNECTED one. A fetch failure is logged and nothing is added.
        /// </summary>
        private void AddServerEndpoints_()
        {
            // Get all the endpoints from the cloud, and add servers for any CONNECTED endpoint
            List<CloudServerItem> servers;
            try
            {
                var handler = new CloudCredentialHandler( m_loginToken, m_cloudHost, null, null, null, null, null );
                servers = handler.RetrieveClaimedServers();
            }
            catch(Exception ex)
            {
                sr_logger.Error($"Failed to retrieve cloud claimed servers: {ex}");
                return;
            }

            foreach (var server in servers)
            {
                if (server.ConnectionState != "CONNECTED")
                {
                    continue;
                }

                // A connection that fails on a single Endpoint should fail over to other available interfaces if needed
                List<string> serverNodes = new List<string>();

                // Save all IP addresses from site to allow failover
                if( server.HostName != null ) {
                    serverNodes.Add(server.HostName);
                }
                else if( server.IPAddress != null ) {
                    serverNodes.Add(server.IPAddress);
                }
                else
                {
                    foreach (var ip in server.NetworkAdapters)
                    {
                        serverNodes.Add(ip.Ip);
                    }
                }

                // The configured base port is clamped to 1..65534; for example, 70000 becomes
                // 65534 and 0 becomes 1.
                int port = LimitOperations.LimitTo(Convert.ToInt32(GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.ServerBasePort)), 1,
                    65534);

                // Add servers for each hostname/IP
                foreach (var node in serverNodes)
                {
                    // Each endpoint is added separately, and a non-OK result is only logged with
                    // the address and server name.
                    GuiManager.Instance.ClusterManager.AddServer(new System.Net.DnsEndPoint(node, port), false,
                    (EagleClr.Error e) => {
                        if (e != EagleClr.Error.OK)
                            {
                                sr_logger.Info($"Failed to discover site at IP {node} for server {server.Name}");
                            }
                        });
                }
            }
        }

        /// <summary>
        /// The view is created with the panel and returned as TabContent; the constructor looks up
        /// the browser host panel inside it.
        /// </summary>
        protected SiteLoginView m_ui = new SiteLoginView();

        private bool m_findServersButtonAvailable = true;

        private LoginResults m_results = new LoginResults();

        private string m_userName;
        private string m_password;
        private string m_loginToken;
        private string m_cloudHost;
        private bool m_bWindowsLogin;

        private string m_lastUserName;
        private string m_lastPassword;

        private bool m_bCloudLogin;
        private bool m_bFedAuthLogin;

        /// <summary>
        /// Bound as SelectedItems; every change re-raises CanLogin, CanLogout and HasSelection.
        /// </summary>
        private ObservableCollection<SiteLoginNode> m_selectedItems = new ObservableCollection<SiteLoginNode>();

        /// <summary>
        /// Every node here has a ClusterInfoChanged subscription keyed by its id, added and removed
        /// together with the node.
        /// </summary>
        private ObservableCollection<SiteLoginNode> m_availableSites = new ObservableCollection<SiteLoginNode>();

        private bool m_bHasUnsavedChanges;

        // store last user name as registry key
        private const string k_lastLoginUsernameRegistryKey = "LastLoginUserName";

        // store last windows login state as registry key
        private const string k_lastLoginUseWinCredsRegistryKey = "LastLoginUseWindowsCredentials";

        private const string k_administratorUserName = "administrator";

        private ICollectionView m_sortedSites;
        /// <summary>
        /// Starts empty, so the filter initially shows every site.
        /// </summary>
        private string m_searchText = string.Empty;
        private bool m_bIsSavingSettings;

        static private readonly Logger sr_logger = new Logger("GuiClr.ViewWindow.SiteLogin");

        /// <summary>
        /// Both toggles default to true until the constructor copies in the client settings.
        /// </summary>
        private bool m_bNotifyOnNewConnection = true;

        private bool m_bShowSiteLoginOnStartup = true;

        public event LoginCompletedHandler LoginCompleted;

        /// <summary>
        /// Per-batch counters that limit each warning to one dialog; Login resets them to zero.
        /// </summary>
        private int m_notifyUnlicensedCount;
        private int m_notifyLicenseReactivationCount;
        private int m_notifyDeviceErrorCount;

        private WebBrowser m_browser;
        private StackPanel m_browserStackPanel;

        /// <summary>
        /// The token cookie name is read from configuration once, when the panel is constructed.
        /// </summary>
        private string k_acsTokenCookieName = GuiManager.Instance.ConfigItemManager.GetStringConfigItem(ConfigItemNames.DefaultACSCookieTokenName);
    }

}
