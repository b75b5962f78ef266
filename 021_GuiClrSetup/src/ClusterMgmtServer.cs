/*
 * Presents one server from the system catalog as a bindable row in a site management view, with
 * its name, address, status, error flag, move and detach commands, and drag start. The constructor
 * subscribes to catalog events keyed by the server's id and by its site's cluster gid, and Dispose
 * removes the same four handlers, so Dispose must be called for the row to stop reacting. Catalog
 * updates flow into OnServerInfoChanged_, which replaces the cached server info, recomputes status
 * and error flag, re-evaluates both commands and raises PropertyChanged. Move and detach are
 * confirmed with modal dialogs and then handed to the ClusterManager, whose result comes back
 * through OnClusterManagerResult_.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

using EagleClr;
using EagleCs;

using Local = EagleClr.Localization;

using GuiClr.Configs;
using GuiClr.Controls;
using GuiClr.Containers;
using GuiClr.App;

namespace GuiClr.Setup
{
    /// <summary>
    /// Exposes the server through IClusterMgmtProxy for binding, and through IDragActionObject so a
    /// view can start a drag of the server's info.
    /// </summary>
    public class ClusterMgmtServer : IClusterMgmtProxy, INotifyPropertyChanged, IDisposable, IDragActionObject
    {
        private GuiClr.Command m_detachCommand;
        private GuiClr.Command m_moveCommand;
        private bool m_bIsErrored;
        private bool m_bIsSelected;
        private IServerInfo m_serverInfo;
        /// <summary>
        /// Non-null only from the moment JoinServer is requested until OnClusterManagerResult_
        /// runs. While set, MoveServer_ refuses to start another move, and the ServerUnavailable
        /// and NoRoute messages take the target site's name from it.
        /// </summary>
        private ClusterInfo m_selectedClusterInfo;
        /// <summary>
        /// Starts empty and is filled by the constructor's call to OnServerInfoChanged_.
        /// </summary>
        private string m_statusString = "";
        /// <summary>
        /// Both managers are read from GuiManager.Instance when the object is created, before the
        /// constructor body runs, so GuiManager must already be set up.
        /// </summary>
        private ClusterManager m_clusterManager = GuiManager.Instance.ClusterManager;
        private ISystemCatalog m_catalog = GuiManager.Instance.SystemCatalog;

        public ClusterMgmtServer(IServerInfo serverInfo)
        {
            m_serverInfo = serverInfo;
            // Server events are keyed by the server id, while cluster and server-list events are
            // keyed by the gid of the site the server belongs to.
            m_catalog.ServerInfoChanged[m_serverInfo.Id] += OnServerInfoChanged_;
            m_catalog.ClusterInfoChanged[m_serverInfo.Id.ToClusterGid] += OnClusterInfoChanged_;
            m_catalog.ClusteredServerInfoListChanged[m_serverInfo.Id.ToClusterGid] += OnClusteredServerInfoListChanged_;
            m_catalog.AuthenticatedClustersChanged += OnAuthenticatedClustersChanged_;
            
            // The move command is created before UpdateMoveCmdState_ runs, because that method
            // writes its Available flag.
            m_moveCommand = new Command(MoveServer_);
            UpdateMoveCmdState_();
            
            // The detach command must exist before the next line, because OnServerInfoChanged_
            // calls UpdateDetachCmdState_, which writes its Available flag.
            m_detachCommand = new Command(DetachServer_);
            // Called directly with the current info so that the status string, error flag and
            // command states are filled in before any catalog event arrives.
            OnServerInfoChanged_(m_serverInfo);
            UpdateDetachCmdState_();
        }

        /// <summary>
        /// IClusterMgmtProxy
        /// </summary>
        public virtual void Dispose()
        {
            // Removes exactly the four handlers the constructor added, using the same keys derived
            // from m_serverInfo.
            m_catalog.ServerInfoChanged[m_serverInfo.Id] -= OnServerInfoChanged_;
            m_catalog.ClusterInfoChanged[m_serverInfo.Id.ToClusterGid] -= OnClusterInfoChanged_;
            m_catalog.ClusteredServerInfoListChanged[m_serverInfo.Id.ToClusterGid] -= OnClusteredServerInfoListChanged_;
            m_catalog.AuthenticatedClustersChanged -= OnAuthenticatedClustersChanged_;
        }

        #region IClusterMgmtProxy

        /// <summary>
        /// IClusterMgmtProxy
        /// </summary>
        public Gid Gid
        {
            // Null when there is no server info. The privilege checks and the logger pass this
            // value.
            get { return (m_serverInfo != null) ? m_serverInfo.Id : null; }
        }

        /// <summary>
        /// IClusterMgmtProxy.
        /// </summary>
        public bool IsSelected
        {
            get { return m_bIsSelected; }
            set
            {
                // Raises PropertyChanged only on a real change, so setting the same value twice
                // notifies only once.
                if (value != m_bIsSelected) {
                    m_bIsSelected = value; OnPropertyChanged_("IsSelected");
                }
            }
        }

        /// <summary>
        /// IClusterMgmtProxy
        /// </summary>
        public IAppEndpoint Endpoint
        {
            // Uses the first secure endpoint, or null when the server lists none. Address returns
            // the same value.
            get { return (m_serverInfo != null) ? m_serverInfo.SecureEndpoints.FirstOrDefault() : null; }
        }

        /// <summary>
        /// IClusterMgmtProxy
        /// </summary>
        public string Name
        {
            get { return (m_serverInfo != null) ? m_serverInfo.Name : ""; }
        }

        /// <summary>
        /// IClusterMgmtProxy
        /// </summary>
        public string Status
        {
            get { return m_statusString; }
        }

        /// <summary>
        /// IClusterMgmtProxy
        /// </summary>
        public IAppEndpoint Address
        {
            get { return (m_serverInfo != null) ? m_serverInfo.SecureEndpoints.FirstOrDefault() : null; }
        }

        /// <summary>
        /// IClusterMgmtProxy.
        /// </summary>
        public EagleCs.Version Version { get { return m_serverInfo.Version; } }

        /// <summary>
        /// IClusterMgmtProxy.
        /// </summary>
        public bool IsAuthenticated { get { return m_serverInfo.IsAuthenticated; } }

        /// <summary>
        /// IClusterMgmtProxy.
        /// </summary>
        public bool IsDisconnected { get { return m_serverInfo.IsDisconnected; } }

        /// <summary>
        /// IClusterMgmtProxy
        /// </summary>
        public bool IsErrored { get { return m_bIsErrored; } }

        /// <summary>
        /// IClusterMgmtProxy
        /// </summary>
        public bool IsAutoDiscovered { get { return m_serverInfo.IsAutoDiscovered; } }

        public bool ClusterHasParent
        {
            get
            {
                // Looked up in the catalog on every read rather than cached. It is true only when
                // the site exists and has a ParentId. OnClusterInfoChanged_ tells bindings to read
                // it again.
                var cluster = m_catalog.GetCluster(m_serverInfo.Id.ToClusterGid); 
                return ((cluster != null) && (cluster.ParentId != null));
            }
        }

        /// <summary>
        /// IClusterMgmtProxy
        /// </summary>
        public GuiClr.Command DetachCommand { get { return m_detachCommand; } }

        /// <summary>
        /// IClusterMgmtProxy
        /// </summary>
        public GuiClr.Command MoveCommand { get { return m_moveCommand; } }

        /// <summary>
        /// IClusterMgmtProxy
        /// </summary>
        public GuiClr.Command DragInitiatedCommand
        {
            // Builds a new Command on every read, with no first action and StartDrag_ as the
            // action that receives the mouse event argument.
            get { return new GuiClr.Command(null, StartDrag_); }
        }

        #endregion IClusterMgmtProxy

        /// <summary>
        /// Detach runs only after the user confirms the warning, which is formatted with the server
        /// name. m_selectedClusterInfo is not set here, so an error result for a detach shows an
        /// empty site name in the messages that use it.
        /// </summary>
        private void DetachServer_()
        {
            if (m_serverInfo == null) return;

            if (DialogManager.ShowModalMessageBox(Local.GetString("ClusterMgmtSetupServerDetachWarning") % m_serverInfo.Name, null, DialogManager.Buttons.Ok_Cancel, DialogManager.Icon.Warning)) {
                m_clusterManager.DetachServer(m_serverInfo.Id, OnClusterManagerResult_);
            }
        }

        private void MoveServer_()
        {
            // Counts authenticated sites. With fewer than two, the move stops with an error dialog
            // before any form is shown.
            List<ClusterInfo> clusters = m_catalog.Clusters.Where(c => c.IsAuthenticated).ToList();
            if (clusters.Count() < 2) {
                DialogManager.ShowModalMessageBox(Local.GetString("ClusterMgmtSetupErrorNoOtherSiteToJoin"), Local.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Error);
                return;
            }

            // Of those authenticated sites, at least two must pass ClusterOps.IsCompatible for
            // this server. For example, three authenticated sites with only one compatible one
            // give the no-compatible-sites error.
            if (clusters.Count(clstr => ClusterOps.IsCompatible(m_serverInfo, clstr)) < 2) {
                DialogManager.ShowModalMessageBox(Local.GetString("ClusterMgmtSetupErrorNoCompatibleSites") % m_serverInfo.Name, Local.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Error);
                return;
            }

            // A join started earlier has not reported back yet, so a second move is refused.
            if (m_selectedClusterInfo != null) {
                DialogManager.ShowModalMessageBox(Local.GetString("ClusterMgmtSetupErrorInProgress"), null, DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
                return;
            }

            // Move to a new or existing cluster.
            var form = new ClusterSelectionForm(m_serverInfo);
            // Picking nothing, or picking the site the server already belongs to, ends the move
            // without any message.
            if (DialogManager.ShowModal(form))
            {
                // User chose cluster
                if (form.SelectedCluster != null && form.SelectedCluster.Id != m_serverInfo.Id.ToClusterGid)
                {
                    var newCluster = form.SelectedCluster;

                    // Warn about merging if appropriate
                    var appPrivilegeManager = GuiManager.Instance.PermissionsManager;
                    // Without the JoinSitesWithConfiguration privilege on this server, the server
                    // cannot join a target site that has child sites.
                    if (!appPrivilegeManager.IsAllowed(Privilege.JoinSitesWithConfiguration, m_serverInfo.Id) && newCluster.ChildIds.Count() > 0)
                    {
                        DialogManager.ShowModalMessageBox(Local.GetString("ClusterMgmtSetupCannotJoinParent") % newCluster.Name % m_serverInfo.Name,
                                            Local.GetString("ClusterMgmtSetupPageStatusErrorLicenseViolation"),
                                            DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
                        return;
                    }

                    var siteLicensesInfoManager = GuiManager.Instance.SiteLicensesInfoManager;
                    var fromSiteLicensesInfo = siteLicensesInfoManager.GetSiteLicensesInfo(m_serverInfo.Id.ToClusterGid);
                    var toSiteLicensesInfo = siteLicensesInfoManager.GetSiteLicensesInfo(newCluster.Id);

                    // If licence info is missing for either the current site or the target site,
                    // the move ends silently.
                    if (fromSiteLicensesInfo == null || toSiteLicensesInfo == null)
                        return;

                    // The licence check runs only when this server and every server in the target
                    // site have CanGetLicensingClusters. All() is true for a target site with no
                    // servers. The AllowClusterWith5xLicenseSite config item also skips the check.
                    bool bothUpgraded = m_serverInfo.Caps[ServerCap.CanGetLicensingClusters]
                        && GuiManager.Instance.SystemCatalog.GetServers(newCluster.Id).All(s => s.Caps[ServerCap.CanGetLicensingClusters]);

                    // When this config item is true, the old-licence check below is skipped even
                    // if both sides are upgraded.
                    bool ignoreSiteLicenseInfo = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.AllowClusterWith5xLicenseSite);

                    if (bothUpgraded && !ignoreSiteLicenseInfo)
                    {
                        // Any old 5x licence on either side blocks the join. For example, 0 on the
                        // current site and 1 on the target site is still refused.
                        if (fromSiteLicensesInfo.Old5xLicenses.Count > 0 || toSiteLicensesInfo.Old5xLicenses.Count > 0)
                        {
                            DialogManager.ShowModalMessageBox(Local.GetString("ClusterMgmtSetupCannotJoinSiteBeforeLicenseUpgrade") % m_serverInfo.Name % newCluster.Name,
                                                Local.GetString("ClusterMgmtSetupPageStatusErrorLicenseViolation"),
                                                DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
                            return;
                        }
                    }

                    // Warn about leaving old cluster if appropriate
                    ClusterInfo currentCluster = GuiManager.Instance.SystemCatalog.GetCluster(m_serverInfo.Id.ToClusterGid);
                    // A server cannot leave a site that has child sites.
                    if (currentCluster.ChildIds.Count() > 0)
                    {
                        DialogManager.ShowModalMessageBox(Local.GetString("ClusterMgmtSetupCannotLeaveParent") % currentCluster.Name % m_serverInfo.Name,
                                            Local.GetString("ClusterMgmtSetupPageStatusErrorJoinError"),
                                            DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
                        return;
                    }

                    // Check size constraints
                    string error = null;
                    // CheckClusterSize supplies its own message through error, and that text is
                    // shown as it is.
                    if (!m_clusterManager.CheckClusterSize(newCluster, m_serverInfo, out error))
                    {
                        DialogManager.ShowModalMessageBox(error,
                                            Local.GetString("ClusterMgmtSetupPageStatusErrorJoinError"),
                                            DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
                        return;
                    }

                    // Confirm version compatibility
                    bool allServersSameVersion = ClusterOps.AreAllServersSameVersion(newCluster, m_serverInfo);
                    // When all versions match, this stays empty, so the confirmation text gets an
                    // empty first argument and an Information icon instead of a Warning icon.
                    string versionWarning = string.Empty;
                    if( !allServersSameVersion ) {
                        versionWarning = Local.GetString("ClusterMgmtSetupServerMergeVersionDifferenceWarning") % m_serverInfo.Name % newCluster.Name;
                    }

                    // Confirm move
                    if (DialogManager.ShowModalMessageBox(Local.GetString("ClusterMgmtSetupServerMergeWarning") % versionWarning % m_serverInfo.Name,
                                            null,
                                            DialogManager.Buttons.Ok_Cancel,
                                            allServersSameVersion ? DialogManager.Icon.Information : DialogManager.Icon.Warning))
                    {
                        // Set before JoinServer so the in-progress guard and the result handler
                        // can see the target site.
                        m_selectedClusterInfo = newCluster;
                        m_clusterManager.JoinServer(m_serverInfo.Id, newCluster.Id, OnClusterManagerResult_);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the results of both join and detach. Ok only clears the in-progress marker,
        /// without a dialog. Every other code is mapped to a localized message, and codes not
        /// listed fall through to the general error text.
        /// </summary>
        private void OnClusterManagerResult_(Error error)
        {
            if (error == Error.Ok) {
                m_selectedClusterInfo = null;
                return;
            }

            string errstr = string.Empty;
            if (error == Error.DatabaseInUse) {
                errstr = Local.GetString("ClusterMgmtSetupErrorNotPossible");
            } else if (error == Error.NotInitialized) {
                errstr = Local.GetString("ClusterMgmtSetupErrorNotInitialized");
            } else if (error == Error.InvalidArgument) {
                errstr = Local.GetString("ClusterMgmtSetupErrorInvalidArgument");
            } else if (error == Error.IllegalOperation) {
                errstr = Local.GetString("ClusterMgmtSetupErrorInProgress");
            } else if (error == Error.VersionMismatch) {
                errstr = Local.GetString("ClusterMgmtSetupErrorIncompatible");
            } else if (error == Error.CatalogEntityRemoved) {
                errstr = Local.GetString("ClusterMgmtSetupErrorRemoved");
            } else if (error == Error.IllegalConfiguration) {
                errstr = Local.GetString("ClusterMgmtSetupErrorRequirementsUnsatisfied");
            } else if (error == Error.ServerUnavailable) {
                // The site name fills two placeholders of this message, and it is empty when no
                // join is pending, as with a detach.
                string siteName = (m_selectedClusterInfo != null) ? m_selectedClusterInfo.Name : string.Empty;
                errstr = Local.GetString("ClusterMgmtSetupErrorNotReadyUnavaibleServers") % m_serverInfo.Name % siteName % siteName;
            }
            else if (error == Error.ConflictingDomains)
            {
                errstr = Local.GetString("ClusterMgmtSetupErrorConflictingLdapDomains");
            }
            else if (error == Error.NoRoute)
            {
                errstr = Local.GetString("ClusterMgmtSetupErrorNoRoute") % m_serverInfo.Name % ((m_selectedClusterInfo != null) ? m_selectedClusterInfo.Name : string.Empty);
            }
            else {
                errstr = Local.GetString("ClusterMgmtSetupErrorGeneral");
            }

            // The dialog is shown only when the lookup produced non-empty text.
            if (errstr != string.Empty) {
                DialogManager.ShowModalMessageBox(errstr, null, DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
            }
            // Cleared after any failure, so the user can start another move.
            m_selectedClusterInfo = null;
        }

        /// <summary>
        /// Only the parent relation depends on the site's info, so only ClusterHasParent is
        /// re-announced.
        /// </summary>
        private void OnClusterInfoChanged_(ClusterInfo clusterInfo)
        {
            OnPropertyChanged_("ClusterHasParent");
        }

        /// <summary>
        /// Update view when the server info changes.
        /// </summary>
        private void OnServerInfoChanged_(IServerInfo serverInfo)
        {
            // A null update is ignored, and the previous info and status stay in place.
            if (serverInfo == null) return;

            // Commands are re-evaluated first, because join state and connection state feed their
            // availability.
            m_serverInfo = serverInfo;
            UpdateMoveCmdState_();
            UpdateDetachCmdState_();

            // Status is chosen by priority: upgrading, then joining, then handling a join, then
            // disconnected or error, then ready. IsErrored is true only in the disconnected or
            // error branch, so a server that is both joining and disconnected shows Joining with
            // IsErrored false.
            m_bIsErrored = false;
            if (m_serverInfo.IsUpgrading) {
                m_statusString = Local.GetString("ClusterMgmtSetupPageStatusUpgrading");
            } else if (m_serverInfo.IsJoining) {
                m_statusString = Local.GetString("ClusterMgmtSetupPageStatusJoining");
            } else if (m_serverInfo.IsHandlingJoin) {
                m_statusString = Local.GetString("ClusterMgmtSetupPageStatusHandlingJoin");
            } else if (m_serverInfo.IsDisconnected || m_serverInfo.IsError) {
                m_bIsErrored = true;
                // Within the error branch, the first matching reason wins, in the order checked.
                // If none matches, the generic error text is used.
                if (m_serverInfo.IsNotPresent) {
                    m_statusString = Local.GetString("ClusterMgmtSetupPageStatusErrorNotPresent");
                } else if (m_serverInfo.IsIncompatible) {
                    m_statusString = Local.GetString("ClusterMgmtSetupPageStatusErrorIncompatible");
                } else if (m_serverInfo.IsLicenseViolation) {
                    m_statusString = Local.GetString("ClusterMgmtSetupPageStatusErrorLicenseViolation");
                } else if (m_serverInfo.IsTimedOut) {
                    m_statusString = Local.GetString("ClusterMgmtSetupPageStatusErrorTimedOut");
                } else if (m_serverInfo.IsFailed) {
                    m_statusString = Local.GetString("ClusterMgmtSetupPageStatusErrorFailed");
                } else if (m_serverInfo.IsNetworkError) {
                    m_statusString = Local.GetString("ClusterMgmtSetupPageStatusErrorNetworkError");
                } else {
                    m_statusString = Local.GetString("ClusterMgmtSetupPageStatusErrorError");
                }
            } else {
                m_statusString = Local.GetString("ClusterMgmtSetupPageStatusReady");
            }
            // Notifications are raised after status and error flag are both updated, so bindings
            // read consistent values.
            OnPropertyChanged_("Name");
            OnPropertyChanged_("Address");
            OnPropertyChanged_("Status");
            OnPropertyChanged_("IsErrored");
            OnPropertyChanged_("Version");
            OnPropertyChanged_("IsManualEndPoint");
            OnPropertyChanged_("IsDisconnected");
            OnPropertyChanged_("IsAuthenticated");
        }

        /// <summary>
        /// One logger shared by all instances.
        /// </summary>
        private static Logger ms_logger = new Logger("GuiClr.Setup.ClusterMgmtServer");

        /// <summary>
        /// Adding or removing servers in this site changes the server count that both commands
        /// depend on, so both are re-evaluated.
        /// </summary>
        private void OnClusteredServerInfoListChanged_(IEnumerable<IServerInfo> addedServers, IEnumerable<ServerGid> removedServers)
        {
            if (m_serverInfo == null) {
                ms_logger.Error("ServerInfo object for server {0} is null", Gid);
                return;
            }
            ms_logger.DebugFunc("ClusterMgmtServer::UpdateDetachCmdState", "m_serverInfo Connection Errors: {0}", m_serverInfo.ConnectionErrors.ToString());
            UpdateMoveCmdState_();
            UpdateDetachCmdState_();
        }

        /// <summary>
        /// Only the move command depends on how many authenticated sites exist, so the detach
        /// command is not touched.
        /// </summary>
        private void OnAuthenticatedClustersChanged_(IEnumerable<ClusterInfo> addedServers, IEnumerable<ClusterGid> removedServers)
        {
            UpdateMoveCmdState_();
        }

        /// <summary>
        /// Move is available only when every condition holds. For example, a server that shares its
        /// site with one other server has numServersInSite 2 and stays unavailable, however many
        /// authenticated sites exist.
        /// </summary>
        private void UpdateMoveCmdState_()
        {
            bool available = false;
            int numServersInSite = m_catalog.GetServers(m_serverInfo.Id.ToClusterGid).Count();

            // Cant move if theres only 1 cluster
            bool canMoveSites = m_catalog.GetAuthenticatedClusters(true).Count() > 1;

            available = canMoveSites && (
                // Can only move if there's _NOT_ other servers in the site
                (numServersInSite == 1)
                // Cant move if joining or handling join
                && !m_serverInfo.IsJoining && !m_serverInfo.IsHandlingJoin
                // Cant move if other errors occurred
                && (m_serverInfo.ConnectionErrors == ConnectionErrorFlags.NoError)
                // Cant move if disconnected
                && m_serverInfo.IsConnected
                // Move requires admin priviledges
                && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.MoveSite, Gid)
            );

            m_moveCommand.Available = available;
        }

        /// <summary>
        /// Detach follows the opposite site-size rule from move: it needs at least two servers in
        /// the site. A lone server therefore can be moved but not detached.
        /// </summary>
        private void UpdateDetachCmdState_()
        {
            // True if server is not joining and not the last one in a site
            bool available = !m_serverInfo.IsJoining && !m_serverInfo.IsHandlingJoin;

            // Cant detach if we're alone
            if (m_catalog.GetServers(m_serverInfo.Id.ToClusterGid).ToList().Count() <= 1) {
                available = false;
            }

            // Detach requires MoveSite privs
            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.MoveSite, Gid))
            {
                available = false;
            }

            m_detachCommand.Available = available;
        }

        /// <summary>
        /// Drag follows the same gates as move: no join activity, the MoveSite privilege, and a
        /// server alone in its site. It also refuses while the server is initializing. Any argument
        /// that is not a MouseEventArgs is ignored.
        /// </summary>
        private void StartDrag_(object mouseEventArgs)
        {
            if (!(mouseEventArgs is MouseEventArgs)) return;
            if (m_serverInfo.IsJoining || m_serverInfo.IsHandlingJoin || m_serverInfo.IsInitializing) return;

            // Move requires MoveSite privs
            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.MoveSite, Gid))
            {
                return;
            }

            var mouseArgs = mouseEventArgs as MouseEventArgs;

            if (m_catalog.GetServers(m_serverInfo.Id.ToClusterGid).ToList().Count() > 1) { return; }

            // Drag payload is the server info itself, with copy and move effects allowed. WPF
            // DoDragDrop returns only when the drag operation ends.
            DragDrop.DoDragDrop(mouseArgs.Source as DependencyObject, m_serverInfo, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// Property Changed Event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Announces one property by name. Nothing happens when no handler is attached.
        /// </summary>
        private void OnPropertyChanged_(string propertyName)
        {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Entry point for IDragActionObject. It runs the same checks as a drag started through
        /// DragInitiatedCommand.
        /// </summary>
        public void DragAction(object obj)
        {
            StartDrag_(obj);
        }
    }
}
