/*
 * Runs a login panel. It keeps a live list of catalog clusters, each wrapped in a nested
 * ClusterInfo that tracks whether it can be logged into, and its login command sends requests
 * through the login manager with OnLoginResult_ as the callback. Each request raises a pending
 * count and each callback lowers it. Failures gather in a LoginResults object, and when the count
 * returns to zero with no failure the panel raises RequestClose. Maximum-client and password
 * results open the LoginForceLogout or password dialog and retry with the remembered credentials.
 * The constructors subscribe to events, and Dispose removes those subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

using EagleClr;
using EagleClr.Containers;

using EagleCs.UserHostClusterService;

using GuiClr.Base;
using GuiClr.Containers;
using GuiClr.Controls;

using GuiClr.Base.Helpers;

namespace GuiClr.App
{
    /// <summary>
    /// Collects failure messages for one round of login requests; DoLogin_ and the retry handlers
    /// each replace it with a new instance so failures from an earlier round don't keep the panel
    /// open.
    /// </summary>
    public class LoginResults
    {
        /// <summary>
        /// Only the first message opens the message box, which is given this object; later messages
        /// are only added to the collection it exposes through Results.
        /// </summary>
        public void AddResult(String result)
        {
            m_results.Add(result);

            // If this is the first failure, show a modal message box displaying
            // all the login failure messages.
            if (m_results.Count == 1)
            {
                DialogManager.ShowModalMessageBox(this);
            }
        }

        /// <summary>
        /// Marks a failure that has no message, for results handled by a follow-up dialog instead
        /// of text, so SetPending_ still sees a failure.
        /// </summary>
        public void SetFailure()
        {
            m_bFailure = true;
        }
        
        /// <summary>
        /// Retrieves whether any login requests failed.
        /// </summary>
        public bool Failure
        {
            // True once any message was added or SetFailure was called; SetPending_ reads this to
            // decide whether to close the panel.
            get { return m_results.Count > 0 || m_bFailure; }
        }
        
        /// <summary>
        /// Retrieves the collection of login failure messages
        /// </summary>
        public System.Collections.IEnumerable Results
        {
            get { return m_results; }
        }
        
        /// <summary>
        /// Observable so anything bound to Results sees messages added after the box is shown.
        /// </summary>
        private readonly ObservableCollection<String> m_results =
        new ObservableCollection<String>();
        private Boolean m_bFailure = false;
    }

    /// Data for the forced (exclusive) logout dialog
    public class LoginForceLogout : IValidatable
    {
        /// <summary>
        /// Sorts the passed list in place, so the caller's list is reordered as well, and
        /// preselects the first session by name; with an empty list nothing is selected and
        /// Validate refuses.
        /// </summary>
        public LoginForceLogout(List<LoginResultOtherSession> otherSessions)
        {
            m_sessions = otherSessions;

            // sort sessions by User Name
            m_sessions.Sort((lhs, rhs) =>
                String.Compare(lhs.Name, rhs.Name));

            if (m_sessions.Count > 0)
            {
                m_selectedSession = m_sessions[0];
            }
        }

        public List<LoginResultOtherSession> Sessions
        {
            get { return m_sessions; }
        }

        public LoginResultOtherSession? SelectedSession
        {
            get { return m_selectedSession; }
            set { m_selectedSession = value; }
        }

        /// <summary>
        /// Shows an error and returns false when no session is selected, otherwise true.
        /// </summary>
        public bool Validate()
        {
            if (!m_selectedSession.HasValue)
            {
                DialogManager.ShowModalMessageBox(EagleClr.Localization.GetString("ForcedLogoutFormNoSectionError"),
                    null, DialogManager.Buttons.Ok, DialogManager.Icon.Error);
                return false;
            }

            return true;
        }

        private List<LoginResultOtherSession> m_sessions;
        private LoginResultOtherSession? m_selectedSession;
    }
    
    /// <summary>
    /// Data for the server picker shown by DoLogin_ when a cluster has more than one server;
    /// DoLogin_ sets SelectedServer to the first server.
    /// </summary>
    public class LoginServerList
    {
        public IEnumerable<ServerInfo> Servers { get; set; }
        public ServerInfo SelectedServer { get; set; }
    }

    public class LoginPanelDeprecated : ProxyBase, IDisposable, IClosable
    {
        /// <summary>
        /// Restores the last user name (default "administrator") and the Windows credential choice
        /// from the registry, optionally adds the All Clusters entry as the first selection, wraps
        /// each catalog cluster, and then subscribes to cluster-list changes and login requests.
        /// </summary>
        public LoginPanelDeprecated(bool bShowOnNewCluster, bool bShowAllClusters = true)
        {
            // Restore last login username and credential mode.
            m_userName =
                RegistryHelper.GetRegistryValue(k_lastLoginUsernameRegistryKey,
                    k_administratorUserName);
            
            m_bWindowsLogin =
                RegistryHelper.GetRegistryValue(k_lastLoginUseWinCredsRegistryKey,
                    false);

            // If enabled, add a fake "All Clusters" cluster info.
            if (bShowAllClusters)
            {
                // Null info makes the wrapper the All Clusters entry, with a generated id and
                // always available.
                m_allClusters = new ClusterInfo(null, this);
                m_clusters.Add(m_allClusters.Id, m_allClusters);
                m_selectedCluster = m_allClusters;
            }
            
            // Assigned before the clusters are wrapped, because a wrapper for an already available
            // cluster reports to ClusterAvailableChanged_ inside its constructor, and that method
            // reads this flag.
            m_bShowOnNewCluster = bShowOnNewCluster;

            // Track the list of clusters the user is logged into.
            foreach (GuiClr.App.ClusterInfo info in GuiManager.Instance.SystemCatalog.Clusters)
            {
                m_clusters.Add(info.Id, new ClusterInfo(info, this));
            }

            // If we don't have an "all clusters" entry then default to the
            // first available cluster.
            if (m_selectedCluster == null && m_clusters.Count > 0)
            {
                m_selectedCluster = m_clusters[0];
            }

            // Register to listen for updates to the list of logged in clusters
            GuiManager.Instance.SystemCatalog.ClusterInfoListChanged +=
                OnClustersChanged_;

            // Register to listen for login requests
            GuiManager.Instance.LoginManager.LoginRequested +=
                OnLoginRequested_;
        }

        /// <summary>
        /// Detaches from both events, then disposes each wrapper so it drops its own per-cluster
        /// change handler, and empties the map.
        /// </summary>
        public void Dispose()
        {
            GuiManager.Instance.LoginManager.LoginRequested -=
                OnLoginRequested_;
            
            GuiManager.Instance.SystemCatalog.ClusterInfoListChanged -=
                OnClustersChanged_;
                
            foreach (ClusterInfo info in m_clusters)
            {
                info.Dispose();
            }
            m_clusters.Clear();
        }
        
        /// <summary>
        /// Wraps added clusters and removes the ones that are gone. If the selected cluster is
        /// removed, the selection moves to All Clusters, which is null when that entry was never
        /// created, and the check at the end then picks the first remaining cluster.
        /// </summary>
        private void OnClustersChanged_(
            IEnumerable<GuiClr.App.ClusterInfo> added,
            IEnumerable<ClusterGid> removed)
        {
            foreach (GuiClr.App.ClusterInfo info in added)
            {
                m_clusters.Add(info.Id, new ClusterInfo(info, this));
            }
            
            foreach (ClusterGid id in removed)
            {
                if (m_selectedCluster != null && id == m_selectedCluster.Id)
                {
                    SelectedCluster = m_allClusters;
                }

                ClusterInfo info;
                if (m_clusters.TryGetValue(id, out info))
                {
                    if (info != null)
                    {
                        // Disposed before removal so its per-cluster change handler is detached.
                        info.Dispose();
                    }
                    m_clusters.Remove(id);
                }
            }

            // If we don't have an "all clusters" entry and there's no selected
            // cluster then default to the first available cluster.
            if (m_allClusters == null && m_selectedCluster == null && m_clusters.Count > 0)
            {
                SelectedCluster = m_clusters[0];
            }
        }

        public String UserName
        {
            get
            {
                return m_userName;
            }
            set
            {
                m_userName = value;
            }
        }
        
        public String Password
        {
            get
            {
                return m_password;
            }
            set
            {
                m_password = value;
            }
        }

        /// <summary>
        /// Raises a change notification only when the value really changes; the registry is updated
        /// only when a login is run.
        /// </summary>
        public Boolean WindowsLogin
        {
            get
            {
                return m_bWindowsLogin;
            }
            set
            {
                if (m_bWindowsLogin == value)
                {
                    return;
                }

                m_bWindowsLogin = value;
                RaisePropertyChanged_("WindowsLogin");
            }
        }

        public System.Collections.IEnumerable Clusters
        {
            get
            {
                return m_clusters;
            }
        }
        
        /// <summary>
        /// Notifies only on a real change; the removal and availability paths set the selection
        /// through here so the view follows.
        /// </summary>
        public ClusterInfo SelectedCluster
        {
            get
            {
                return m_selectedCluster;
            }
            set
            {
                if (m_selectedCluster == value)
                {
                    return;
                }

                m_selectedCluster = value;
                RaisePropertyChanged_("SelectedCluster");
            }
        }

        public ClusterInfo LastLoginCluster
        {
            get
            {
                return m_lastLoginCluster;
            }
        }

        public String LastLoginUserName
        {
            get
            {
                return m_lastLoginUserName;
            }
        }
        
        public String LastLoginPassword
        {
            get
            {
                return m_lastLoginPassword;
            }
        }

        /// <summary>
        /// Uses the count of wrappers that report available, not the size of the list, so the All
        /// Clusters entry and clusters already logged into are not counted.
        /// </summary>
        public Boolean MultipleClustersAvailable
        {
            get
            {
                return m_numVisibleClusters > 1;
            }
        }

        public Boolean AnyClustersAvailable
        {
            get
            {
                return m_numVisibleClusters > 0;
            }
        }

        /// <summary>
        /// Called by a wrapper when its availability flips. For example, with two visible clusters
        /// a third raises the count to 3 and notifies both properties, and going from 2 down to 1
        /// notifies only MultipleClustersAvailable.
        /// </summary>
        private void ClusterAvailableChanged_(ClusterInfo cluster, Boolean bAdd)
        {
            if (bAdd)
            {
                // A new cluster has become available
                ++m_numVisibleClusters;
                if (m_numVisibleClusters > 1)
                {
                    RaisePropertyChanged_("MultipleClustersAvailable");
                }
                
                if (m_numVisibleClusters > 0)
                {
                    RaisePropertyChanged_("AnyClustersAvailable");
                }

                // Only pop this dialog up once per cluster info since it can
                // bounce back and forth between available and not
                Boolean bShow =
                    (GuiManager.Instance.ShowPopups || m_numVisibleClusters == 1) &&
                    !GuiManager.Instance.LoginManager.IsAutoLoggingIn &&
                    m_bShowOnNewCluster &&
                    !m_shownClusters.Contains(cluster.Id);
                // Pops up only if popups are enabled or this is the first visible cluster, no
                // automatic login is running, the panel was built with bShowOnNewCluster, and this
                // cluster has not come up before. The new cluster becomes the selection only when
                // the show call returns true; otherwise, with several clusters and no explicit
                // login request, All Clusters is selected.
                if (bShow && DialogManager.ShowSingletonChildModeless(this))
                {
                    // Don't allow the user to select the "All Clusters" item if
                    // we're first establishing the cluster be populating the dialog
                    SelectedCluster = cluster;
                }
                else if (m_numVisibleClusters > 1 && !m_isLoginRequested)
                {
                    // Select the "All Clusters" option if none is already
                    // selected and we have more than one cluster available
                    SelectedCluster = m_allClusters;
                }
                
                // Recorded whether or not the panel was shown, so a cluster that goes unavailable
                // and comes back never pops it up again.
                m_shownClusters.Add(cluster.Id);
            }
            else
            {
                // A cluster is no longer available
                if (m_numVisibleClusters > 0)
                {
                    // The guard above keeps the count from dropping below zero.
                    --m_numVisibleClusters;
                    if (m_numVisibleClusters == 0)
                    {
                        RaisePropertyChanged_("AnyClustersAvailable");
                    }
                    if (m_numVisibleClusters <= 1)
                    {
                        RaisePropertyChanged_("MultipleClustersAvailable");
                    }
                }
                
                // If the cluster that was removed was the currently displayed cluster
                if (m_selectedCluster == cluster)
                {
                    // Select the "All Clusters" option.
                    SelectedCluster = m_allClusters;
                }
            }
        }

        /// <summary>
        /// Chooses what each login request waits for: LoginComplete maps to
        /// LoginResultCondition.LoginComplete, and the other value maps to SystemInfoAvailable.
        /// </summary>
        public LoginPanelCloseCondition CloseCondition
        {
            get { return m_closeCondition; }
            set { m_closeCondition = value; }
        }

        //------------------------------------------------------------------------
        // Commands
        //
        
        public System.Windows.Input.ICommand LoginCommand
        {
            get
            {
                // Each read creates a new Command bound to DoLogin_.
                return new Command(DoLogin_);
            }
        }

        /// <summary>
        /// Does nothing without a selection. Otherwise it records the attempt for other components,
        /// starts fresh results, saves the user name and credential mode, and sends one login per
        /// target, raising the pending count once for each.
        /// </summary>
        private void DoLogin_()
        {
            if (m_selectedCluster == null)
            {
                return;
            }

            // Store the last login info so other components can do their stuff
            // in response to the login result.
            m_lastLoginCluster = m_selectedCluster;
            m_lastLoginUserName = m_userName;
            m_lastLoginPassword = m_password;
            
            // A new results object for each attempt; the retry handlers reset it the same way.
            m_results =
                new LoginResults();

            // Store the username and credential mode in the registry
            RegistryHelper.SetRegistryValue(k_lastLoginUsernameRegistryKey, m_userName);
            RegistryHelper.SetRegistryValue(k_lastLoginUseWinCredsRegistryKey, m_bWindowsLogin);

            // With Windows login, null credentials are sent. The values actually sent are kept for
            // the forced-logout and password-change retries.
            String userName = m_bWindowsLogin ? null : m_userName;
            String password = m_bWindowsLogin ? null : m_password;

            // Stash away in case the exclusive login requires it
            m_lastUserName = userName;
            m_lastPassword = password;

            LoginManager loginManager = GuiManager.Instance.LoginManager;

            LoginResultCondition conditions = m_closeCondition == LoginPanelCloseCondition.LoginComplete ? 
                                            LoginResultCondition.LoginComplete : LoginResultCondition.SystemInfoAvailable;
            // Sends one request for each catalog cluster that is available and not yet
            // authenticated. If there are none, nothing is sent and the pending count stays zero,
            // so the panel neither closes nor turns busy.
            if (m_selectedCluster.IsAllClusters)
            {
                // Log the user in to every cluster that's available but that they
                // aren't already authenticated with.
                foreach (GuiClr.App.ClusterInfo info in GuiManager.Instance.SystemCatalog.Clusters.Where(
                    info => !info.IsAuthenticated && info.IsAvailable))
                {
                    loginManager.Login(
                        info.Id,
                        userName, password, OnLoginResult_,
                        conditions);
                    SetPending_(true);
                }
            }
            else
            {
                // Log the user into the selected cluster only.  Store off the cluster
                // id so it can be used if attempting exclusive login.
                ClusterGid loginClusterId = m_selectedCluster.Id;

                //
                // If multiple servers in a single cluster are available, check if the installation wants us to display
                // the server selection page
                //
                ServerGid loginServerId = null;

                // The picker appears only when the GuiClr SelectLoginServer config item is true
                // (default false) and the cluster has more than one server. Cancelling it, or
                // leaving no server selected, returns without sending a request.
                bool bNeedsLoginServerSelected = EagleClr.ConfigItems.GetBoolConfigItem("GuiClr", "SelectLoginServer", false);
                if (bNeedsLoginServerSelected)
                {
                    IEnumerable<ServerInfo> availableServers = GuiManager.Instance.SystemCatalog.GetServers(m_selectedCluster.Id).Select(serverInfo=>serverInfo);
                    if (availableServers.Count() > 1)
                    {
                        LoginServerList serverSelection = new LoginServerList();
                        serverSelection.Servers = availableServers;
                        serverSelection.SelectedServer = availableServers.FirstOrDefault();

                        if (!DialogManager.ShowModalMessageBox(serverSelection, null, DialogManager.Buttons.OkCancel) || serverSelection.SelectedServer == null)
                            return;
                        loginServerId = serverSelection.SelectedServer.Id;
                    }
                }

                // A chosen server id replaces the cluster id as the login target.
                Gid clusterId = (loginServerId != null) ? (Gid)loginServerId : loginClusterId;

                loginManager.Login(
                    clusterId,
                    userName, password, OnLoginResult_,
                    conditions);
                SetPending_(true);
            }
        }

        public System.Windows.Input.ICommand FindServerCommand
        {
            get
            {
                return new Command(DoFindServer_);
            }
        }

        private void DoFindServer_()
        {
            DialogManager.ShowModal(new FindServerForm());
        }


        //------------------------------------------------------------------------
        // Login result tracking and reporting

        private void OnLoginResult_(
            ClusterGid id,
            LoginResult result,
            List<LoginResultOtherSession> otherSessions)
        {
            // Turns each result into a localized message holding the cluster name, or into a
            // follow-up dialog, and then lowers the pending count. A result with no case adds
            // nothing, so only the count changes.
            GuiClr.App.ClusterInfo clusterInfo =
                GuiManager.Instance.SystemCatalog.GetCluster(id);
            // Empty name when the catalog no longer knows the cluster.
            String clusterName = (clusterInfo != null) ? clusterInfo.Name : "";

            switch (result)
            {
                case LoginResult.Failure:
                    m_results.AddResult(EagleClr.Localization.GetString("LoginErrorMessage") % clusterName);
                    break;
                case LoginResult.PasswordExpired:
                    // Marked as failure without a message; the password dialog that follows may
                    // start a retry with fresh results.
                    m_results.SetFailure();
                    HandleChangePasswordResult_(id, EagleClr.Localization.GetString("PasswordExpiredMessage") % clusterName);
                    break;

                case LoginResult.PasswordRecent:
                    m_results.SetFailure();
                    HandleChangePasswordResult_(id, EagleClr.Localization.GetString("PasswordExpiredSameMessage"));
                    break; 

                case LoginResult.UserDisabled:
                    // With Windows login the message leaves out the typed user name, which was not
                    // sent.
                    if (m_bWindowsLogin)
                    {
                        m_results.AddResult(EagleClr.Localization.GetString("LoginOsUserDisabledMessage") % clusterName);
                    }
                    else
                    {
                        m_results.AddResult(EagleClr.Localization.GetString("LoginUserDisabledMessage") % m_userName % clusterName);                        
                    }
                    break;
                case LoginResult.LoginMaxClientConflict:
                    // Marked as failure so the panel stays open if the forced-logout dialog is
                    // cancelled.
                    m_results.SetFailure();
                    HandleMaxClientsResult_(id, otherSessions);
                    break;
                case LoginResult.LoginNoSuchUserClusterConflict:
                    m_results.AddResult(EagleClr.Localization.GetString("LoginUserNotFound") % clusterName);
                    break;
                case LoginResult.LoginOsValidationFail:
                    m_results.AddResult(EagleClr.Localization.GetString("LoginFailedValidateOsCreds") % clusterName);
                    break;
                case LoginResult.LoginAlreadyAuthenticated:
                    m_results.AddResult(EagleClr.Localization.GetString("LoginAlreadyAuthenticatedMessage") % clusterName);
                    break;
                case LoginResult.LoginServerSslConflict:
                    m_results.AddResult(EagleClr.Localization.GetString("LoginSslErrorMessage") % clusterName);
                    break;
                case LoginResult.LoginServerClassConflict:
                    m_results.AddResult(EagleClr.Localization.GetString("LoginServerClassConflict") % clusterName);
                    break;
                case LoginResult.LoginServerVendorIdConflict:
                    m_results.AddResult(EagleClr.Localization.GetString("LoginServerVendorIdConflict") % clusterName);
                    break;
                case LoginResult.LoginMaxServersExceeded:
                    m_results.AddResult(EagleClr.Localization.GetString("LoginServerMaxServersConflict") % clusterName);
                    break;
                case LoginResult.LoginLicenseViolated:
                    m_results.AddResult(EagleClr.Localization.GetString("LoginLicenseViolation") % clusterName);
                    break;
                case LoginResult.UnknownError:
                    m_results.AddResult(EagleClr.Localization.GetString("LoginUnknownErrorMessage") % clusterName);
                    break;
                case LoginResult.LoginInternalError:
                    m_results.AddResult(EagleClr.Localization.GetString("LoginInternalErrorMessage") % clusterName);
                    break;
            }
            
            // Runs after any follow-up dialog. For example, with one request pending, a max-client
            // result whose dialog is accepted raises the count to 2 under fresh results, and this
            // call brings it back to 1, so the panel waits for the retry's callback. If the dialog
            // is cancelled, the count reaches 0 with a failure recorded, and the panel stays open.
            SetPending_(false);
        }

        /// <summary>
        /// Counts outstanding requests and notifies IsIdle on the 0→1 and 1→0 changes. On reaching
        /// zero it raises RequestClose(true) unless the current results hold a failure. A decrement
        /// at zero is ignored.
        /// </summary>
        private void SetPending_(Boolean bAdd)
        {
            if (bAdd)
            {
                ++m_resultsPending;
                if (m_resultsPending == 1)
                {
                    RaisePropertyChanged_("IsIdle");
                }
            }
            else
            {
                if (m_resultsPending > 0)
                {
                    --m_resultsPending;
                    if (m_resultsPending == 0)
                    {
                        RaisePropertyChanged_("IsIdle");
                        if (!m_results.Failure)
                        {
                            if (RequestClose != null)
                            {
                                RequestClose(true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists the other sessions. On OK it retries the same target with the saved credentials,
        /// no new password, and the id of the one selected session, under fresh results and a new
        /// pending request.
        /// </summary>
        private void HandleMaxClientsResult_(ClusterGid id, List<LoginResultOtherSession> otherSessions)
        {
            LoginForceLogout data = new LoginForceLogout(otherSessions);

            if (DialogManager.ShowModalMessageBox(data, null, DialogManager.Buttons.OkCancel, DialogManager.Icon.None))
            {
                List<LoginSessionGid> otherSessionIds = new List<LoginSessionGid>();

                LoginResultCondition conditions = m_closeCondition == LoginPanelCloseCondition.LoginComplete ? 
                                                LoginResultCondition.LoginComplete : LoginResultCondition.SystemInfoAvailable;

                otherSessionIds.Add(data.SelectedSession.Value.Id);
                m_results = new LoginResults();

                LoginManager loginManager = GuiManager.Instance.LoginManager;
                loginManager.Login(
                    id,
                    m_lastUserName, 
                    m_lastPassword, 
                    null, 
                    otherSessionIds,
                    OnLoginResult_,
                    conditions);
                SetPending_(true);          
            }
        }

        /// <summary>
        /// Shows the message in a password edit dialog. On OK it retries with the saved credentials
        /// plus the new password from the dialog, under fresh results and a new pending request.
        /// </summary>
        private void HandleChangePasswordResult_(ClusterGid id, String message)
        {
            UserPasswordEdit data = new UserPasswordEdit();

            data.Message = message;

            if (DialogManager.ShowModalMessageBox(data, null, DialogManager.Buttons.OkCancel, DialogManager.Icon.None))
            {
                LoginResultCondition conditions = m_closeCondition == LoginPanelCloseCondition.LoginComplete ?
                                                LoginResultCondition.LoginComplete : LoginResultCondition.SystemInfoAvailable;

                m_results = new LoginResults();

                LoginManager loginManager = GuiManager.Instance.LoginManager;
                loginManager.Login(
                    id,
                    m_lastUserName,
                    m_lastPassword,
                    data.Password,
                    null,
                    OnLoginResult_,
                    conditions);
                SetPending_(true);
            }
        }
 

        /// <summary>
        /// Shows the panel and selects the requested cluster if the map knows it, setting
        /// m_isLoginRequested so that later arrivals don't switch the selection to All Clusters.
        /// Otherwise it selects All Clusters and clears the flag.
        /// </summary>
        private void OnLoginRequested_(ClusterGid id)
        {
            DialogManager.ShowSingletonChildModeless(this);
            if (id != null && m_clusters.ContainsKey(id))
            {
                ClusterInfo info = m_clusters[id];
                if (info != null)
                {
                    SelectedCluster = info;
                }
                m_isLoginRequested = true;
            }
            else
            {
                SelectedCluster = m_allClusters;
                m_isLoginRequested = false;
            }

        }

        public event BoolHandler RequestClose;

        /// <summary>
        /// Empties the typed password once the panel closes and notifies so bindings pick up the
        /// empty value.
        /// </summary>
        public void Closed()
        {
            // Clear the online password
            m_password = String.Empty;
            RaisePropertyChanged_("Password");
        }


        /// <summary>
        /// True when no login callbacks are outstanding.
        /// </summary>
        public Boolean IsIdle
        {
            get { return m_resultsPending == 0; }
        }

        public enum LoginPanelCloseCondition : int
        {
            LoginComplete,
            SystemInfoAvailable
        }

        public bool FindServersButtonAvailable
        {
            get { return m_findServersButtonAvailable; }
            set { m_findServersButtonAvailable = value; }
        }

        public bool CancelAvailable
        {
            get { return m_cancelAvailable; }
            set { m_cancelAvailable = value; }
        }

        //------------------------------------------------------------------------
        // Data members
        //
        public class ClusterInfo : INotifyPropertyChanged,
            IComparable<ClusterInfo>, IDisposable
        {
            /// <summary>
            /// Wraps a catalog cluster, copying its name and availability and subscribing to that
            /// cluster's change event; null info builds the All Clusters entry instead.
            /// Availability starts as false, so an already available cluster reports to the parent
            /// during construction.
            /// </summary>
            public ClusterInfo(GuiClr.App.ClusterInfo info, LoginPanelDeprecated parent)
            {
                m_parent = parent;
                m_bAvailable = false;

                if (info != null)
                {
                    m_id = info.Id;

                    OnClusterInfoChanged_(info);
                    
                    GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_id] +=
                        OnClusterInfoChanged_;
                }
                else
                {
                    // All-clusters case
                    m_id = ClusterGid.Generate();
                    m_name = EagleClr.Localization.GetString("LoginAllComboItem");
                    m_bAvailable = true;
                    m_bIsAllClusters = true;
                }
            }
            
            public void Dispose()
            {
                // The id is set in both constructor branches, so the handler is always detached.
                if ((Gid)m_id != null)
                {
                    GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_id] -=
                        OnClusterInfoChanged_;
                }
            }

            private void OnClusterInfoChanged_(GuiClr.App.ClusterInfo info)
            {
                if (m_name != info.Name)
                {
                    m_name = info.Name;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Name"));
                    }
                }

                // Available means reachable but not yet logged into, so a cluster leaves the
                // parent's count once the user is authenticated there.
                Boolean bAvailable = !info.IsAuthenticated && info.IsAvailable;
                if (bAvailable != m_bAvailable)
                {
                    m_bAvailable = bAvailable;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("IsAvailable"));
                    }
                    
                    // Notify login form of availability state
                    m_parent.ClusterAvailableChanged_(this, m_bAvailable);
                }
            }

            /// <summary>
            /// Orders the All Clusters entry before every real cluster, then orders by name.
            /// </summary>
            public Int32 CompareTo(ClusterInfo other)
            {
                if (this.IsAllClusters != other.IsAllClusters)
                {
                    return (this.IsAllClusters ?  -1 : 1);
                }

                return String.Compare(this.Name, other.Name);
            }

            public ClusterGid Id
            {
                get { return m_id; }
            }
            
            public String Name
            {
                get { return m_name; }
            }

            public Boolean IsAvailable
            {
                get { return m_bAvailable; }
            }

            public Boolean IsAllClusters
            {
                get { return m_bIsAllClusters; }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            
            private ClusterGid m_id;
            private String m_name;
            private Boolean m_bAvailable;
            private LoginPanelDeprecated m_parent;
            private Boolean m_bIsAllClusters;
        }

        /// <summary>
        /// Keyed by cluster id; enumerating it yields the wrappers, which Dispose and the Clusters
        /// property rely on.
        /// </summary>
        private readonly ObservableMap<ClusterGid, ClusterInfo> m_clusters =
            new ObservableMap<ClusterGid, ClusterInfo>();

        private Boolean m_cancelAvailable = true;
        private Boolean m_findServersButtonAvailable = true;


        /// <summary>
        /// Number of wrappers now reporting available; only ClusterAvailableChanged_ changes it.
        /// </summary>
        private Int32 m_numVisibleClusters;

        // Last login state
        private String m_userName;
        private String m_password;
        private Boolean m_bWindowsLogin;
        private Boolean m_bShowOnNewCluster;
        /// <summary>
        /// Set by OnLoginRequested_ when a known cluster was asked for.
        /// </summary>
        private Boolean m_isLoginRequested;
        private const String k_lastLoginUsernameRegistryKey = "LastLoginUserName";
        private const String k_lastLoginUseWinCredsRegistryKey = "LastLoginUseWindowsCredentials";
        private const String k_administratorUserName = "administrator";

        // Dialog data
        private LoginPanelCloseCondition m_closeCondition;
        private ClusterInfo m_selectedCluster = null;
        private ClusterInfo m_allClusters = null;
        /// <summary>
        /// Ids of clusters that have already had their chance to pop up the panel.
        /// </summary>
        private HashSet<ClusterGid> m_shownClusters = new HashSet<ClusterGid>();

        // Last login request
        private ClusterInfo m_lastLoginCluster = null;
        /// <summary>
        /// Copied from the typed values on every login, whatever the credential mode.
        /// </summary>
        private String m_lastLoginUserName = null;
        private String m_lastLoginPassword = null;

        // Login results handling
        private Int32 m_resultsPending = 0;
        /// <summary>
        /// Starts with an empty results object so SetPending_ can read Failure before the first
        /// login.
        /// </summary>
        private LoginResults m_results = new LoginResults();

        /// <summary>
        /// Credentials actually sent on the last login, null for Windows login, and reused by both
        /// retry handlers.
        /// </summary>
        private String m_lastUserName = null;
        private String m_lastPassword = null;
    }
}
