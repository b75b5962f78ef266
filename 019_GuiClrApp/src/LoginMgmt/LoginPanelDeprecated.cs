/*
 * The view model for the login panel. It keeps a bindable map of clusters, optionally led by an
 * "all clusters" entry, along with the user name, password and settings remembered in the
 * registry. The map is kept in step with the system catalog through ClusterInfoListChanged, and
 * each ClusterInfo reports availability changes back through ClusterAvailableChanged_, which keeps
 * a visible count and may open the panel. DoLogin_ sends one login per available cluster, or one
 * for the selected cluster or server. Each login sent raises a pending counter and each result
 * lowers it; when it reaches zero with no failure marked, RequestClose fires. Dispose unsubscribes
 * and disposes every entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using EagleClr;
using GuiClr;
using GuiClr.Containers;
using GuiClr.Base.Helpers;
using GuiClr.Controls;

namespace GuiClr.App.LoginMgmt
{
    public class LoginPanelDeprecated : ProxyBase, IDisposable, GuiClr.Controls.IClosable
    {
        private ObservableMap<ClusterGid, ClusterInfo> m_clusters = new ObservableMap<ClusterGid,ClusterInfo>();
        /// <summary>
        /// The number of entries currently available, changed only by ClusterAvailableChanged_. The
        /// all-clusters entry never reports, so it is never counted.
        /// </summary>
        private int m_numVisibleClusters;
        private String m_userName;
        private String m_password;
        private bool m_bWindowsLogin;
        private bool m_cancelAvailable = true;
        private bool m_findServersButtonAvailable = true;

        private bool m_bShowOnNewCluster;
        private bool m_isLoginRequested = false;
        private LoginPanelCloseCondition m_closeCondition;
        /// <summary>
        /// Clusters that have already become available once. A cluster that comes back later does
        /// not open the panel again.
        /// </summary>
        private HashSet<ClusterGid> m_shownClusters = new HashSet<ClusterGid>();
        /// <summary>
        /// Collects messages for the current attempt. It is replaced at each new login attempt and
        /// at each follow-up retry, which clears any earlier failure mark.
        /// </summary>
        private LoginResults m_results = new LoginResults();

        private ClusterInfo m_selectedCluster;
        private ClusterInfo m_allClusters;
        private ClusterInfo m_lastLoginCluster;
        /// <summary>
        /// Logins sent whose results have not arrived yet. IsIdle is true only at zero.
        /// </summary>
        private int m_resultsPending;

        /// <summary>
        /// The credentials used by the last DoLogin_, which are null for a Windows login. The
        /// max-clients and expired-password follow-ups send them again.
        /// </summary>
        private string m_lastLoginUserName;
        private string m_lastLoginPassword;

        private const String k_lastLoginUsernameRegistryKey = "LastLoginUserName";
        public static readonly String LastLoginUseWinCredsRegistryKey = "LastLoginUseWindowsCredentials";
        private const String k_administratorUserName = "administrator";

        private int m_notifyUnlicensedCount = 0;

        public enum LoginPanelCloseCondition
        {
            LoginComplete,
            SystemInfoAvailable,
            // The Virtual Matrix closes the panel on login by this name.
            Login = LoginComplete
        }

        public LoginPanelDeprecated(bool bShowOnNewCluster, bool bShowAllClusters = true)
        {
            // If no registry value exists, the user name defaults to "administrator" and Windows
            // login to false.
            m_userName = RegistryHelper.GetRegistryValueDeprecated(k_lastLoginUsernameRegistryKey, k_administratorUserName);
            m_bWindowsLogin = RegistryHelper.GetRegistryValueDeprecated(LastLoginUseWinCredsRegistryKey, false);

            if (bShowAllClusters)
            {
                // The all-clusters entry is added first and selected, so it leads the map and is
                // the default choice.
                m_allClusters = new ClusterInfo(null, this);
                m_clusters.Add(m_allClusters.Id, m_allClusters);
                m_selectedCluster = m_allClusters;
            }

            // This must be set before the loop below, because each new ClusterInfo may call
            // ClusterAvailableChanged_ from its constructor, and that method reads this flag.
            m_bShowOnNewCluster = bShowOnNewCluster;

            foreach (GuiClr.App.ClusterInfo info in GuiManager.Instance.SystemCatalog.Clusters)
            {
                m_clusters.Add(info.Id, new ClusterInfo(info, this));
            }

            // Only used without an all-clusters entry; it falls back to the map's first entry.
            if (m_selectedCluster == null && m_clusters.Count > 0)
                m_selectedCluster = m_clusters[0];

            GuiManager.Instance.SystemCatalog.ClusterInfoListChanged +=
                OnClustersChanged_;

            GuiManager.Instance.LoginManager.LoginRequested +=
                OnLoginRequested_;
        }

        public void Dispose()
        {
            GuiManager.Instance.LoginManager.LoginRequested -= OnLoginRequested_;
            GuiManager.Instance.SystemCatalog.ClusterInfoListChanged -= OnClustersChanged_;

            // Disposing each entry removes its catalog subscription.
            foreach (ClusterInfo info in m_clusters)
                info.Dispose();

            m_clusters.Clear();
        }

        void OnClustersChanged_(
            IEnumerable<GuiClr.App.ClusterInfo> added, 
            IEnumerable<ClusterGid> removed)
        {
            foreach (GuiClr.App.ClusterInfo info in added)
                m_clusters.Add(info.Id, new ClusterInfo(info, this));

            foreach (ClusterGid id in removed)
            {
                // The selection moves off a removed cluster before the cluster is dropped. Without
                // an all-clusters entry this sets it to null, and the block below picks a
                // replacement.
                if (m_selectedCluster != null && id == m_selectedCluster.Id)
                    SelectedCluster = m_allClusters;

                ClusterInfo cluster;

                if (m_clusters.TryGetValue(id, out cluster))
                {
                    if (cluster != null)
                        cluster.Dispose();

                    m_clusters.Remove(id);
                }
            }

            // This applies only when there is no all-clusters entry to fall back on.
            if (m_allClusters == null
                && m_selectedCluster == null
                && m_clusters.Count > 0)
            {
                SelectedCluster = m_clusters[0];
            }
        }

        public String UserName 
        {
            get { return m_userName; }
            set { m_userName = value; }
        }

        public String Password
        {
            get { return m_password; }
            set { m_password = value; }
        }

        public bool WindowsLogin
        {
            get { return m_bWindowsLogin; }

            set
            {
                // Returning on an unchanged value avoids a redundant notification.
                if (m_bWindowsLogin == value)
                    return;

                m_bWindowsLogin = value;
                RaisePropertyChanged_("WindowsLogin");
            }
        }

        public System.Collections.IEnumerable Clusters
        {
            get { return m_clusters; }
        }

        public ClusterInfo SelectedCluster
        {
            get { return m_selectedCluster; }

            set
            {
                if (m_selectedCluster == value)
                    return;

                m_selectedCluster = value;
                RaisePropertyChanged_("SelectedCluster");
            }
        }

        public ClusterInfo LastLoginCluster
        {
            get { return m_lastLoginCluster; }
        }

        public string LastLoginUserName
        {
            get { return m_lastLoginUserName; }
        }

        public string LastLoginPassword
        {
            get { return m_lastLoginPassword; }
        }

        public bool MultipleClustersAvailable
        {
            get { return m_numVisibleClusters > 1; }
        }

        public bool AnyClustersAvailable
        {
            get { return m_numVisibleClusters > 0; }
        }

        /// <summary>
        /// Called by a ClusterInfo whenever its availability flips; bAdd is true when the cluster
        /// became available.
        /// </summary>
        public void ClusterAvailableChanged_(ClusterInfo cluster, bool bAdd)
        {
            if (bAdd)
            {
                ++m_numVisibleClusters;
                if (m_numVisibleClusters > 1)
                    RaisePropertyChanged_("MultipleClustersAvailable");

                if (m_numVisibleClusters > 0)
                    RaisePropertyChanged_("AnyClustersAvailable");

                // Short-circuiting means the panel is shown only when every earlier test passes:
                // popups are enabled or this is the only available cluster, no auto login is
                // running, the panel shows on new clusters, and this cluster has not been seen.
                // Showing the panel must also succeed before the new cluster is selected.
                if ((GuiManager.Instance.ShowPopups || m_numVisibleClusters == 1)
                    && !GuiManager.Instance.LoginManager.IsAutoLoggingIn
                    && m_bShowOnNewCluster
                    && !m_shownClusters.Contains(cluster.Id)
                    && DialogManager.ShowSingletonChildModeless(this))
                {
                    SelectedCluster = cluster;
                }
                else if (m_numVisibleClusters > 1 && !m_isLoginRequested)
                {
                    SelectedCluster = m_allClusters;
                }

                // The cluster is recorded whether or not the panel opened, so each cluster can
                // trigger the pop-up only once.
                m_shownClusters.Add(cluster.Id);
            }
            else
            {
                // The guard keeps the count from going below zero.
                if (m_numVisibleClusters > 0)
                {
                    --m_numVisibleClusters;

                    if (m_numVisibleClusters == 0)
                        RaisePropertyChanged_("AnyClustersAvailable");

                    if (m_numVisibleClusters <= 1)
                        RaisePropertyChanged_("MultipleClustersAvailable");

                    // An unavailable cluster cannot stay selected. It falls back to all-clusters,
                    // or to null when that entry does not exist.
                    if (m_selectedCluster == cluster)
                        SelectedCluster = m_allClusters;
                }
            }
        }

        public LoginPanelCloseCondition CloseCondition
        {
            get { return m_closeCondition; }
            set { m_closeCondition = value; }
        }

        /// <summary>
        /// A new Command is created on each get.
        /// </summary>
        public System.Windows.Input.ICommand LoginCommand
        {
            get{ return new Command(DoLogin_); }
        }

        public Command OpenMatrixSettingsCommand
        {
            get { return new Command(OpenMatrixSettings_); }
        }

        private void OpenMatrixSettings_()
        {
            GuiManager.Instance.RunClientSettingDialog();
        }
        
        private void DoLogin_()
        {
            if (m_selectedCluster == null)
                return;

            m_lastLoginCluster = m_selectedCluster;
            // Results and the unlicensed counter start fresh for this attempt.
            m_results = new LoginResults();
            m_notifyUnlicensedCount = 0;

            RegistryHelper.SetRegistryValueDeprecated(
                k_lastLoginUsernameRegistryKey, m_userName);

            RegistryHelper.SetRegistryValueDeprecated(
                LastLoginUseWinCredsRegistryKey, m_bWindowsLogin);

            // For Windows login, null user name and password are sent, and the same nulls are kept
            // for the follow-up retries.
            String userName = m_bWindowsLogin ? null : m_userName;
            String password = m_bWindowsLogin ? null : m_password;
            m_lastLoginUserName = userName;
            m_lastLoginPassword = password;
            ILoginManager loginMgr = GuiManager.Instance.LoginManager;

            // For example, CloseCondition SystemInfoAvailable makes results arrive only after the
            // system info has loaded.
            LoginResultCondition condition = 
                (m_closeCondition == LoginPanelCloseCondition.LoginComplete)
                    ? LoginResultCondition.OnlyAfterLoginComplete
                    : LoginResultCondition.OnlyAfterSystemInfoLoaded;

            if (m_selectedCluster.IsAllClusters)
            {
                // The same test that ClusterInfo uses for availability, applied to the live
                // catalog entries.
                IEnumerable<GuiClr.App.ClusterInfo> clusters =
                    GuiManager.Instance.SystemCatalog.Clusters.
                        Where(info => !info.IsAuthenticated && info.IsAvailable);

                foreach (GuiClr.App.ClusterInfo cluster in clusters)
                {
                    loginMgr.Login(
                        cluster.Id, 
                        userName, 
                        password, 
                        OnLoginResult_,
                        condition);

                    // Each login adds one pending result. With three available clusters, pending
                    // reaches 3 and the panel closes only after the third result, if none marked a
                    // failure. If no cluster matches, nothing is pending and the panel stays open.
                    SetPending_(true);
                }
            }
            else
            {
                ClusterGid clusterId = (ClusterGid)m_selectedCluster.Id;

                ServerGid serverId = null;

                // A server is chosen only when this config item is set and the cluster has more
                // than one server. Cancelling the list or leaving it with no selection aborts the
                // login.
                if (GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(GuiClr.Configs.ConfigItemNames.SelectLoginServer))
                {
                    IEnumerable<IServerInfo> servers =
                    GuiManager.Instance.SystemCatalog.GetServers(m_selectedCluster.Id)
                    .Select(serverInfo => serverInfo);

                    if (servers.Count() > 1)
                    {
                        LoginServerList serverList = new LoginServerList()
                        {
                            Servers = servers,
                            SelectedServer = servers.FirstOrDefault()
                        };

                        if (!DialogManager.ShowModalMessageBox(serverList, null, DialogManager.Buttons.OkCancel)
                            || serverList.SelectedServer == null)
                            return;

                        // The selection starts on the first server.
                        serverId = (ServerGid)serverList.SelectedServer.Id;
                    }
                }

                // A chosen server takes precedence over the cluster.
                Gid id = serverId != null ? serverId : clusterId;

                loginMgr.Login(
                    id, 
                    userName, 
                    password,
                    OnLoginResult_,
                    condition);

                SetPending_(true);
            }
        }

        public System.Windows.Input.ICommand FindServerCommand
        {
            get { return new Command(DoFindServer_); }
        }

        private void DoFindServer_()
        {
            DialogManager.ShowModal(new FindServerForm());
        }

        /// <summary>
        /// Receives the result of every login started by this panel, including follow-up retries.
        /// Each call ends with exactly one SetPending_(false).
        /// </summary>
        void OnLoginResult_(
            ClusterGid id, 
            LoginResult result, 
            List<LoginResultOtherSession> otherSessions,
            int minimumPasswordStrength, 
            byte[] totpKey)
        {
            GuiClr.App.ClusterInfo cluster = 
                GuiManager.Instance.SystemCatalog.GetCluster(id);

            String clusterName = (cluster == null) ? "" : cluster.Name;

            // Only the expired-password and max-clients cases call SetFailure here; the other
            // denials just add a message.
            switch (result)
            {
                case LoginResult.DeniedClientDown:
                    m_results.AddResult(
                        Localization.GetString("LoginErrorMessage") % clusterName);
                    break;

                case LoginResult.DeniedPasswordExpired:
                    {
                        // If the user confirms a new password, the follow-up replaces m_results
                        // and adds a pending result before the decrement at the end of this
                        // method. For example, pending goes 1 → 2 → 1 and the panel waits. On
                        // cancel the failure stays set, pending drops to 0, and the panel stays
                        // open.
                        m_results.SetFailure();

                        string message = (
                            (Localization.GetString("PasswordExpiredMessage") % clusterName) + "\n" + 
                            Localization.GetString("PasswordEnterNew"));

                        HandleChangePasswordResult_(id, message, minimumPasswordStrength);

                        break;
                    }

                case LoginResult.DeniedPasswordSameAsExpired:
                    {
                        m_results.SetFailure();

                        string message = (
                            Localization.GetString("PasswordExpiredSameMessage") + "\n" + 
                            Localization.GetString("PasswordEnterNew"));

                        HandleChangePasswordResult_(id, message, minimumPasswordStrength);

                        break;
                    }

                case LoginResult.DeniedUserDisabled:
                    {
                        if (this.m_bWindowsLogin)
                        {
                            m_results.AddResult(
                                Localization.GetString("LoginOsUserDisabledMessage") % clusterName);
                        }
                        else
                        {
                            // The message takes the user name first and then the cluster name.
                            m_results.AddResult(
                                Localization.GetString("LoginUserDisabledMessage") % m_userName % clusterName);
                        }

                        break;
                    }

                case LoginResult.DeniedMaxClientsReached:
                    m_results.SetFailure();
                    this.HandleMaxClientsResult_(id, otherSessions);
                    break;

                case LoginResult.DeniedUserNotFound:
                    m_results.AddResult(
                        Localization.GetString("LoginUserNotFound") % clusterName);
                    break;

                case LoginResult.DeniedInvalidOsCredentials:
                    m_results.AddResult(
                        Localization.GetString("LoginFailedValidateOsCreds") % clusterName);
                    break;

                case LoginResult.DeniedAlreadyAuthenticated:
                    m_results.AddResult(
                        Localization.GetString("LoginAlreadyAuthenticatedMessage") % clusterName);
                    break;

                case LoginResult.DeniedSslError:
                    m_results.AddResult(
                        Localization.GetString("LoginSslErrorMessage") % clusterName);
                    break;

                case LoginResult.DeniedServerClassConflict:
                    m_results.AddResult(
                        Localization.GetString("LoginServerClassConflict") % clusterName);
                    break;

                case LoginResult.DeniedServerVendorIdConflict:
                    m_results.AddResult(
                        Localization.GetString("LoginServerVendorIdConflict") % clusterName);
                    break;

                case LoginResult.DeniedServerMaxServersConflict:
                    m_results.AddResult(
                        Localization.GetString("LoginServerMaxServersConflict") % clusterName);
                    break;

                case LoginResult.DeniedLicenseViolation:
                    m_results.AddResult(
                        Localization.GetString("LoginLicenseViolation") % clusterName);
                    break;

                case LoginResult.DeniedInternalError:
                    m_results.AddResult(
                        Localization.GetString("LoginInternalErrorMessage") % clusterName);
                    break;

                // A success adds nothing, so it does not block the close.
                case LoginResult.Successful:
                    break;

                default:
                    m_results.AddResult(
                        Localization.GetString("LoginUnknownErrorMessage") % clusterName);
                    break;
            }

            SetPending_(false);
        }

        void SetPending_(bool bAdd)
        {
            if (bAdd)
            {
                ++m_resultsPending;

                // IsIdle is notified only on the 0 → 1 and 1 → 0 transitions.
                if (m_resultsPending == 1)
                    RaisePropertyChanged_("IsIdle");
            }
            else
            {
                if (m_resultsPending > 0)
                {
                    --m_resultsPending;

                    if (m_resultsPending == 0)
                    {
                        RaisePropertyChanged_("IsIdle");

                        // The panel closes only after the last outstanding result, and only if no
                        // failure has been marked since m_results was last replaced.
                        if (!m_results.IsFailure && RequestClose != null)
                            RequestClose(true);
                    }
                }
            }
        }
        
        // Force Login 
        private void HandleMaxClientsResult_(
            ClusterGid id, 
            List<LoginResultOtherSession> otherSessions)
        {
            // Without other sessions there is nothing to log out, so an error box is shown and the
            // failure mark stays.
            if (otherSessions.Any())
            {
                LoginForceLogout forceLogout = new LoginForceLogout(otherSessions);

                if(DialogManager.ShowModalMessageBox(forceLogout, null, DialogManager.Buttons.OkCancel))
                {
                    var sessions = new List<LoginSessionGid>();

                    LoginResultCondition condition =
                    (m_closeCondition == LoginPanelCloseCondition.LoginComplete)
                        ? LoginResultCondition.OnlyAfterLoginComplete
                        : LoginResultCondition.OnlyAfterSystemInfoLoaded;

                    // Retries with the last credentials and asks the server to end the chosen
                    // session. The minimum password strength is sent as 0.
                    sessions.Add(forceLogout.SelectedSession.Value.Id);
                    // A fresh results object clears the earlier failure mark, so a successful
                    // retry can close the panel.
                    m_results = new LoginResults();
                    GuiManager.Instance.LoginManager.Login(
                        id,
                        m_lastLoginUserName,
                        m_lastLoginPassword,
                        null,
                        sessions,
                        OnLoginResult_,
                        condition,
                        0);

                    SetPending_(true);
                }
            }
            else
            {
                DialogManager.ShowModalMessageBox(
                Localization.GetString("ForcedLogoutNoOtherUsers"),
                Localization.GetString("MainWindowTitle"),
                DialogManager.Buttons.Ok,
                DialogManager.Icon.Error);
            }
        }

        // Password is Expired. Ask user to ReEnter Password
        private void HandleChangePasswordResult_(ClusterGid id, string message, int minimumPasswordStrength)
        {
            UserPasswordEdit change = new UserPasswordEdit(minimumPasswordStrength);
            change.Message = message;

            if (DialogManager.ShowModalMessageBox(change, null, DialogManager.Buttons.OkCancel))
            {
                LoginResultCondition resultCondition = (m_closeCondition == LoginPanelCloseCondition.LoginComplete) ? LoginResultCondition.OnlyAfterLoginComplete : LoginResultCondition.OnlyAfterSystemInfoLoaded;
                m_results = new LoginResults();
                // Sends the old credentials together with the new password from the dialog.
                GuiManager.Instance.LoginManager.Login(id, m_lastLoginUserName, m_lastLoginPassword, change.Password, null, OnLoginResult_, resultCondition, minimumPasswordStrength);
                SetPending_(true);
            }
        }

        void OnLoginRequested_(ClusterGid id)
        {
            // Opens the panel, then selects the requested cluster if it is in the map and falls
            // back to all-clusters otherwise.
            DialogManager.ShowSingletonChildModeless(this);

            if (id != null && m_clusters.ContainsKey(id))
            {
                ClusterInfo cluster = m_clusters[id];

                if (cluster != null)
                    SelectedCluster = cluster;

                // While this is set, ClusterAvailableChanged_ does not move the selection back to
                // all-clusters.
                m_isLoginRequested = true;
            }
            else
            {
                SelectedCluster = m_allClusters;
                m_isLoginRequested = false;
            }
        }

        public event BoolHandler RequestClose;

        public void Closed()
        {
            // Clearing the password and notifying the binding keeps it from showing when the panel
            // opens again.
            m_password = String.Empty;
            RaisePropertyChanged_("Password");
        }

        public bool IsIdle
        {
            get { return (m_resultsPending == 0); }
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
    }
}
