/*
 * Keeps a live, permission-filtered list of clusters and the user login sessions on each, for a
 * tab that lets an operator force users off. UserLoginManagementPanel builds one Cluster per
 * catalog cluster and keeps every one in m_clusterDict. Through Clusters it exposes, sorted by
 * name, only the authenticated ones the current user may manage. Each Cluster pulls its sessions
 * from the system catalog, keeps them current through catalog callbacks, and sends force-logout
 * requests for the selected ones. Each LoginSession tracks availability and refreshes a readable
 * login-duration string from a shared timer. Every object subscribes to catalog events when built
 * and must be disposed to detach them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Forms;
using Localization = EagleClr.Localization;

namespace GuiClr.Audit
{
    public class UserLoginManagementPanel : TabPanel
    {
        private UserLoginManagementPanelUI m_ui = new UserLoginManagementPanelUI();
        private ObservableCollection<Cluster> m_clusters = new ObservableCollection<Cluster>();
        /// <summary>
        /// Every cluster the catalog has reported, keyed by id, whether or not it is shown;
        /// Clusters holds only the visible subset, and the ClusterInfoChanged handler uses this map
        /// to find clusters to re-add.
        /// </summary>
        private SortedDictionary<ClusterGid, Cluster> m_clusterDict = new SortedDictionary<ClusterGid, Cluster>();
        private ISystemCatalog m_catalog = GuiManager.Instance.SystemCatalog;
        public UserLoginManagementPanel()
            : base(null, null)
        {
            Text = (string)Localization.GetString("UserLoginPanelTitle");
            Initialize_();
        }
        /// <summary>
        /// Detaches the list handler first, then detaches the per-cluster handler and disposes each
        /// Cluster from the full map, since hidden clusters hold catalog subscriptions too.
        /// </summary>
        public override void Dispose()
        {
            m_catalog.ClusterInfoListChanged -= OnClusterInfoListChanged_;

            Clusters.Clear();
            foreach (Cluster cluster in m_clusterDict.Values)
            {
                m_catalog.ClusterInfoChanged[cluster.Info.Id] -= OnClusterInfoChanged_;
                cluster.Dispose();
            }
            m_clusterDict.Clear();

            base.Dispose();
        }
        public ObservableCollection<Cluster> Clusters { get { return m_clusters; } }

        /// <summary>
        /// Seeds the map from the catalog's current clusters; SortedDictionary.Add throws if two
        /// entries share an id. Only authenticated clusters go into Clusters, but every one gets a
        /// change handler so it can appear later when it authenticates.
        /// </summary>
        private void Initialize_()
        {
            m_ui.DataContext = this;

            m_catalog.ClusterInfoListChanged += OnClusterInfoListChanged_;

            foreach (ClusterInfo clusterInfo in m_catalog.Clusters)
            {
                Cluster cluster = new Cluster(clusterInfo);

                m_clusterDict.Add(clusterInfo.Id, cluster);
                if (clusterInfo.IsAuthenticated)
                {
                    Clusters.Add(cluster);
                }
                m_catalog.ClusterInfoChanged[clusterInfo.Id] += OnClusterInfoChanged_;

                // Runs once per cluster, rebuilding the filtered list each pass; with no clusters
                // it never runs and Clusters stays the empty initial collection.
                SortClustersByName();
            }
        }

        /// <summary>
        /// Re-points the view's DataContext at this panel on each access before handing it out.
        /// </summary>
        public override FrameworkElement TabContent { get { m_ui.DataContext = this; return m_ui; } }

        /// <summary>
        /// Keeps visibility in step with authentication: a shown cluster gets its name updated (the
        /// setter raises no notification), a newly authenticated one is added from the map, a
        /// de-authenticated one is removed, and the list is then re-sorted and re-filtered. The map
        /// lookup finds the id because this handler is only attached to ids added to m_clusterDict
        /// and is detached before an id leaves it.
        /// </summary>
        private void OnClusterInfoChanged_(ClusterInfo info)
        {
            // Find the cluster by id.
            bool found = false;
            // Only searches the visible list, so a cluster hidden by the permission filter counts
            // as not found; if authenticated it is added back here, then dropped again by the sort
            // if still not allowed.
            foreach (Cluster c in m_clusters)
            {
                if (c.Info.Id == info.Id)
                {
                    found = true;
                    c.Name = info.Name;
                    break;
                }
            }

            if (info.IsAuthenticated)
            {
                // Add if it is newly authenticated.
                if (!found)
                {
                    Clusters.Add(m_clusterDict[info.Id]);
                }
            }
            else
            {
                // Remove if it is not authenticated.
                if (found)
                {
                    Clusters.Remove(m_clusterDict[info.Id]);
                }
            }

            SortClustersByName();
        }

        /// <summary>
        /// Mirrors Initialize_ for added clusters and tears removed ones down as Dispose does;
        /// removed ids not in the map are ignored, while an added id already present makes Add
        /// throw.
        /// </summary>
        private void OnClusterInfoListChanged_(IEnumerable<ClusterInfo> addedClusters, IEnumerable<ClusterGid> removedClusters)
        {
            foreach (ClusterInfo clusterInfo in addedClusters)
            {
                Cluster cluster = new Cluster(clusterInfo);

                m_clusterDict.Add(clusterInfo.Id, cluster);
                if (clusterInfo.IsAuthenticated)
                {
                    Clusters.Add(cluster);
                }
                m_catalog.ClusterInfoChanged[clusterInfo.Id] += OnClusterInfoChanged_;
            }
            foreach (ClusterGid clusterGid in removedClusters)
            {
                if (m_clusterDict.ContainsKey(clusterGid))
                {
                    Cluster cluster = m_clusterDict[clusterGid];
                    // Detach callback.
                    m_catalog.ClusterInfoChanged[clusterGid] -= OnClusterInfoChanged_;
                    m_clusterDict.Remove(clusterGid);
                    Clusters.Remove(cluster);

                    // Disposed last, after it is out of both collections, which detaches its own
                    // catalog and selection handlers.
                    cluster.Dispose();
                }
            }

            SortClustersByName();
        }

        /// <summary>
        /// Builds a new collection from the current one, keeping only clusters whose
        /// IsManageUsersAllowed is true, ordered by Name with the default string comparer, then
        /// swaps it in. Example: visible A (allowed), C (not allowed), B (allowed) become A, B.
        /// Because the field is replaced rather than edited, bindings must re-read Clusters after
        /// the notification, and a cluster filtered out here only returns through
        /// OnClusterInfoChanged_.
        /// </summary>
        private void SortClustersByName()
        {
            // Resort and notify
            m_clusters = new ObservableCollection<Cluster>(from c in Clusters where c.IsManageUsersAllowed orderby c.Name select c);
            RaisePropertyChanged_("Clusters");
        }
    }

    /// <summary>
    /// View model for one cluster: its name, its filtered login sessions, the user's current
    /// selection of them, and the commands to confirm and force logout. Construction subscribes to
    /// catalog session and cluster events; Dispose detaches them and disposes every session.
    /// </summary>
    public class Cluster : System.ComponentModel.INotifyPropertyChanged, System.IDisposable
    {
        private string m_name;
        private bool mb_hasSelectedLoginSessions = false;
        private ClusterInfo m_clusterInfo;
        private ObservableCollection<LoginSession> m_loginSessions = new ObservableCollection<LoginSession>();
        private ObservableCollection<LoginSession> m_selectedLoginSessions = new ObservableCollection<LoginSession>();
        private ISystemCatalog m_catalog = GuiManager.Instance.SystemCatalog;

        /// <summary>
        /// Reads the cluster's current sessions once, before Initialize_ attaches the list-change
        /// handler that keeps them current afterwards.
        /// </summary>
        public Cluster(ClusterInfo clusterInfo)
        {
            m_clusterInfo = clusterInfo;
            m_name = clusterInfo.Name;
            ForceLogoutCommand = new Command(ForceLogout_);

            // Get login sessions.
            foreach (LoginSessionInfo loginSessionInfo in m_catalog.GetLoginSessions(m_clusterInfo.Id))
            {
                // Only these eight client types are listed, and other sessions from the catalog
                // are skipped; OnLoginSessionInfoListChanged_ applies the same test, so both must
                // change together.
                if (loginSessionInfo.TypeOfClient == ClientType.Client ||
                    loginSessionInfo.TypeOfClient == ClientType.PlaybackServer ||
                    loginSessionInfo.TypeOfClient == ClientType.UploadServer ||
                    loginSessionInfo.TypeOfClient == ClientType.Appliance ||
                    loginSessionInfo.TypeOfClient == ClientType.WebClient ||
                    loginSessionInfo.TypeOfClient == ClientType.MobileWeb ||
                    loginSessionInfo.TypeOfClient == ClientType.MobileApp ||
                    loginSessionInfo.TypeOfClient == ClientType.WebBrowser)
                {
                    // The client type is stored as its localized display text, not as the enum
                    // value.
                    m_loginSessions.Add(new LoginSession(
                        loginSessionInfo.UserName,
                        loginSessionInfo.UserDomainName,
                        (string)Localization.GetString(LocalizationHelper.GetLocalizationKey(loginSessionInfo.TypeOfClient)),
                        loginSessionInfo.LoginTime,
                        loginSessionInfo.ComputerName,
                        loginSessionInfo.Id,
                        loginSessionInfo.IsAvailable));
                }
            }

            Initialize_();
        }

        /// <summary>
        /// Detaches the same three handlers AttachCb_ attached, then disposes each session so it
        /// leaves the shared timer and its catalog event, and empties the list.
        /// </summary>
        public void Dispose()
        {
            m_catalog.LoginSessionInfoListChanged[m_clusterInfo.Id] -= OnLoginSessionInfoListChanged_;
            m_catalog.ClusterInfoChanged[m_clusterInfo.Id] -= OnClusterInfoChanged_;
            m_selectedLoginSessions.CollectionChanged -= OnSelectedLoginSessionsChanged_;

            foreach (LoginSession loginSession in this.LoginSessions)
            {
                loginSession.Dispose();
            }
            m_loginSessions.Clear();
        }

        public string Name { get { return m_name; } set { m_name = value; } }
        /// <summary>
        /// Returns WPF's default view over the session list, which is the same view for every
        /// caller, so sorting or filtering set on it applies to all bindings.
        /// </summary>
        public System.ComponentModel.ICollectionView LoginSessions
        {
            get
            {
                return CollectionViewSource.GetDefaultView(m_loginSessions);
            }
        }

        public ObservableCollection<LoginSession> SelectedLoginSessions { get { return m_selectedLoginSessions; } }
        public bool HasSelectedLoginSessions { get { return mb_hasSelectedLoginSessions; } }

        public ClusterInfo Info { get { return m_clusterInfo; } }
        /// <summary>
        /// Asked of the permissions manager on every read, so the panel's filter uses the
        /// permissions in force when it sorts.
        /// </summary>
        public bool IsManageUsersAllowed { get { return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManageUserSessions, m_clusterInfo.Id); } }

        //////////////////////////////////////

        // Commands
        public System.Windows.Input.ICommand RemoveUserCommand
        {
            get
            {
                // A fresh command on each read; it opens the force-logout form modally with this
                // Cluster as its DataContext.
                return new Command(() =>
                {
                    DialogManager.ShowModal(new ForceLogoutForm() { DataContext = this });
                });
            }
        }

        public System.Windows.Input.ICommand ForceLogoutCommand { get; protected set; }

        /// <summary>
        /// Sends one force-logout request per selected session, each with its own result callback;
        /// an empty selection sends nothing. Nothing here removes a session; it leaves the list
        /// only when the catalog reports it removed.
        /// </summary>
        private void ForceLogout_()
        {

            // foreach selected login session, call force logout
            foreach (LoginSession loginSession in m_selectedLoginSessions)
            {
                // Copied into a local so each callback reports the session it was sent for.
                var session = loginSession;
                GuiManager.Instance.LoginManager.ForceLogout(m_clusterInfo.Id, session.SessionId, (id, loginResult) =>
                {
                    OnForceLogoutResult_(loginResult, session);
                });
            }
        }

        #region Modal dialog show
        /// <summary>
        /// Shows a warning only for the two forced-logout failure results, filling user-and-domain
        /// and then machine name into the localized text; any other result leaves the message empty
        /// and shows nothing.
        /// </summary>
        private void OnForceLogoutResult_(LoginResult result, LoginSession session)
        {
            // Specific error messages.
            string errorMessage = "";
            switch (result)
            {
                case LoginResult.ForcedLogoutFailure:
                    errorMessage = (string)(Localization.GetString("ForcedLogoutFailure") % session.UserNameAndDomain % session.MachineName);
                    break;
                case LoginResult.ForcedLogoutAccessDenied:
                    errorMessage = (string)(Localization.GetString("ForcedLogoutAccessDenied") % session.UserNameAndDomain % session.MachineName);
                    break;
            }

            if (errorMessage.Length > 0)
            {
                DialogManager.ShowModalMessageBox(errorMessage, null, DialogManager.Buttons.CloseWithOk, DialogManager.Icon.Warning);
            }
        }
        #endregion


        private void Initialize_()
        {
            AttachCb_();
        }
        /// <summary>
        /// This ClusterInfoChanged handler is separate from the panel's handler for the same id;
        /// both run on a change.
        /// </summary>
        private void AttachCb_()
        {
            // Attach callback.
            m_catalog.LoginSessionInfoListChanged[Info.Id] += OnLoginSessionInfoListChanged_;
            m_catalog.ClusterInfoChanged[Info.Id] += OnClusterInfoChanged_;
            m_selectedLoginSessions.CollectionChanged += OnSelectedLoginSessionsChanged_;
        }

        /// <summary>
        /// Adds sessions that pass the same client-type filter as the constructor. For each removed
        /// id it removes the first session whose SessionId matches, disposing it first so it stops
        /// getting timer and catalog events. Removed ids not in the list, such as filtered-out
        /// sessions, are ignored.
        /// </summary>
        private void OnLoginSessionInfoListChanged_(IEnumerable<LoginSessionInfo> addedLoginSessions, IEnumerable<LoginSessionGid> removedLoginSessions)
        {
            foreach (LoginSessionInfo loginSessionInfo in addedLoginSessions)
            {
                if (loginSessionInfo.TypeOfClient == ClientType.Client ||
                    loginSessionInfo.TypeOfClient == ClientType.PlaybackServer ||
                    loginSessionInfo.TypeOfClient == ClientType.UploadServer ||
                    loginSessionInfo.TypeOfClient == ClientType.Appliance ||
                    loginSessionInfo.TypeOfClient == ClientType.WebClient ||
                    loginSessionInfo.TypeOfClient == ClientType.MobileWeb ||
                    loginSessionInfo.TypeOfClient == ClientType.MobileApp ||
                    loginSessionInfo.TypeOfClient == ClientType.WebBrowser)
                {
                    m_loginSessions.Add(new LoginSession(
                        loginSessionInfo.UserName,
                        loginSessionInfo.UserDomainName,
                        (string)Localization.GetString(LocalizationHelper.GetLocalizationKey(loginSessionInfo.TypeOfClient)),
                        loginSessionInfo.LoginTime,
                        loginSessionInfo.ComputerName,
                        loginSessionInfo.Id,
                        loginSessionInfo.IsAvailable));
                }
            }
            foreach (LoginSessionGid loginSessionGid in removedLoginSessions)
            {
                for (int i = 0; i < m_loginSessions.Count; ++i)
                {
                    if (m_loginSessions[i].SessionId == loginSessionGid)
                    {
                        m_loginSessions[i].Dispose();
                        m_loginSessions.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes m_name from the stored ClusterInfo and raises PropertyChanged for Name; the
        /// Name setter alone raises nothing.
        /// </summary>
        private void OnClusterInfoChanged_(ClusterInfo info)
        {
            m_name = Info.Name;
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Name"));
            }
        }

        /// <summary>
        /// Recomputes the flag from the selection count on every add, remove or reset, and always
        /// notifies, even when the value did not change.
        /// </summary>
        private void OnSelectedLoginSessionsChanged_(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (m_selectedLoginSessions.Count == 0)
            {
                mb_hasSelectedLoginSessions = false;
            }
            else
            {
                mb_hasSelectedLoginSessions = true;
            }
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("HasSelectedLoginSessions"));
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// One login session row: fixed identity fields from the catalog, availability kept current by
    /// a per-session catalog event, and a duration string refreshed by a timer shared by all
    /// sessions.
    /// </summary>
    public class LoginSession : ProxyBase, System.IDisposable
    {
        /// <summary>
        /// Static, so every session hooks the same 60-second timer at SystemIdle dispatcher
        /// priority; the interval is a const, fixed at compile time, so declaring it below this
        /// field does not leave it zero.
        /// </summary>
        private static AutoStartDispatcherTimer ms_loggedInTime = new AutoStartDispatcherTimer(System.Windows.Threading.DispatcherPriority.SystemIdle,
                                                                                               TimeSpan.FromSeconds(mk_loggedInTimeUpdateIntervalSec));
        private const double mk_loggedInTimeUpdateIntervalSec = 60.0;

        private readonly string m_userName;
        private readonly string m_userDomainName;
        private readonly string m_clientType;
        private readonly DateTime m_loginTime;
        private readonly string m_machineName;
        private string m_loginDurationString;
        private TimeSpan m_loginDuration;
        private LoginSessionGid m_sessionId;
        private bool m_isAvailable;
        private GuiClr.App.Helpers.IDateTimeService m_dateTimeService;

        /// <summary>
        /// A null dateTimeService is replaced with a new DateTimeService.
        /// </summary>
        public LoginSession(string userName, string userDomainName, string clientType, DateTime loginTime, string machineName, LoginSessionGid sessionId, bool isAvailable, GuiClr.App.Helpers.IDateTimeService dateTimeService = null)
        {
            m_userName = userName;
            m_userDomainName = userDomainName;
            m_clientType = clientType;
            m_loginTime = loginTime;
            m_machineName = machineName;
            m_sessionId = sessionId;
            // Subscribes to the shared timer; Dispose removes an equal delegate, and delegates
            // with the same target and method compare equal, so removal matches.
            ms_loggedInTime += new EventHandler(OnUpdateTimer_);
            m_loginDurationString = "";
            m_isAvailable = isAvailable;
            m_dateTimeService = dateTimeService ?? new GuiClr.App.Helpers.DateTimeService();
            // Runs after m_dateTimeService is assigned, since OnUpdateTimer_ reads it, and fills
            // the duration string now rather than at the first 60-second tick.
            OnUpdateTimer_(new object(), new EventArgs());
            GuiManager.Instance.SystemCatalog.LoginSessionInfoChanged[sessionId] += OnSessionInfoChanged;
        }

        /// <summary>
        /// Updates only availability from the catalog's changed info; the other fields keep their
        /// construction values.
        /// </summary>
        private void OnSessionInfoChanged(LoginSessionInfo ploginsessioninfo)
        {
            m_isAvailable = ploginsessioninfo.IsAvailable;
            RaisePropertyChanged_("IsAvailable");
        }

        public void Dispose()
        {
            ms_loggedInTime -= new EventHandler(OnUpdateTimer_);
            GuiManager.Instance.SystemCatalog.LoginSessionInfoChanged[m_sessionId] -= OnSessionInfoChanged;
        }

        public string UserName { get { return m_userName; } }
        public string UserDomainName { get { return m_userDomainName; } }
        public string UserNameAndDomain
        {
            get
            {
                if (!String.IsNullOrEmpty(m_userDomainName))
                {
                    return m_userDomainName + @"\" + m_userName;
                }
                else
                {
                    return m_userName;
                }
            }
        }
        public string ClientType { get { return m_clientType; } }
        public DateTime LoginTime { get { return m_loginTime; } }

        public bool IsAvailable { get { return m_isAvailable; } }
        public string MachineName { get { return m_machineName; } }
        public string LoginDurationString { get { return m_loginDurationString; } }
        public TimeSpan LoginDuration { get { return m_loginDuration; } }
        public LoginSessionGid SessionId { get { return m_sessionId; } }

        /// <summary>
        /// Example: a login 1 day 2 h 5 min ago picks the days form with 1, 2, 5; 3 h 10 min picks
        /// the hours form with 3, 10; 45 min picks the minutes form with 45. Seconds are dropped,
        /// and TimeSpan's Hours and Minutes are what remains after whole days and hours.
        /// </summary>
        private void OnUpdateTimer_(object sender, EventArgs e)
        {
            m_loginDuration = m_dateTimeService.Now.Subtract(LoginTime);
            if (m_loginDuration < TimeSpan.Zero)
            {
                // if ever we went negative, it must be a change to the PC clock time (e.g. DST change).
                // In this case, we will just reset to zero and move on
                m_loginDuration = TimeSpan.Zero;
            }

            if (m_loginDuration.Days > 0)
            {
                m_loginDurationString = (string)(Localization.GetString("UserLoginPanelLoginDurationDaysHoursMinutes") % m_loginDuration.Days % m_loginDuration.Hours % m_loginDuration.Minutes);
            }
            else if (m_loginDuration.Hours > 0)
            {
                m_loginDurationString = (string)(Localization.GetString("UserLoginPanelLoginDurationHoursMinutes") % m_loginDuration.Hours % m_loginDuration.Minutes);
            }
            else
            {
                m_loginDurationString = (string)(Localization.GetString("UserLoginPanelLoginDurationMinutes") % m_loginDuration.Minutes);
            }

            // Only the string raises a notification; LoginDuration changes silently.
            this.RaisePropertyChanged_("LoginDurationString");
        }
    }
}
