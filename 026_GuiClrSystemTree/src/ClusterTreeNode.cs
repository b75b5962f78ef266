/*
 * Represents one cluster in the system tree and keeps its label, connection state and visibility
 * in step with the catalog's cluster info. The constructor subscribes to its own PropertyChanged
 * before assigning ClusterInfo, so the first assignment already runs UpdateClusterInfo_; later
 * catalog changes arrive through OnClusterInfoChanged_ and take the same path through the setter.
 * Context-menu commands for login, logout, dual authorization, emergency override and properties
 * are built fresh on each property read, with Available worked out from the current cluster info
 * and login session. Subclasses react to changes through the ClusterInfoChanged_ hook and can
 * override how visibility is decided.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.ComponentModel;
using GuiClr.Controls;
using GuiClr.App;
using EagleClr;

namespace GuiClr.SystemTree
{
    public abstract class ClusterTreeNode : TreeNode
    {
        /// <summary>
        /// Label used when the catalog has no info for this cluster.
        /// </summary>
        private static readonly string mr_defaultDiplayName = "Cluster";

        // Variables
        protected ClusterInfo m_clusterInfo;
        private string m_userName;
        private string m_password;

        public ClusterTreeNode(IViewState viewState, ClusterGid clusterId, INodeTreeFactory nodeFactory) :
            base(viewState, clusterId, nodeFactory)
        {
            NodeType = NodeType.Cluster;

            NodeFactory = nodeFactory;
            // Must be attached before ClusterInfo is assigned below, or the initial name and state
            // would not be computed.
            PropertyChanged += ClusterTreeNode_PropertyChanged;

            if (m_viewState.HierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.None)
            {
                ShowCheckbox = false;
            }

            // A cluster missing from the catalog leaves m_clusterInfo null and gets no change
            // subscription.
            ClusterInfo = GuiManager.Instance.SystemCatalog.GetCluster(clusterId);
            if (m_clusterInfo != null)
            {
                GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_clusterInfo.Id] += OnClusterInfoChanged_;
            }
        }

        /// <summary>
        /// Runs as async void, so the node update is started from the event without the raiser
        /// waiting for it.
        /// </summary>
        private async void ClusterTreeNode_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ClusterInfo))
            {
                await UpdateClusterInfo_();
            }
        }

        public override void Dispose()
        {
            if (m_bIsDisposed)
            {
                return;
            }

            // Only a cluster found in the catalog holds a change subscription to remove.
            if (m_clusterInfo != null)
            {
                GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_clusterInfo.Id] -= OnClusterInfoChanged_;
            }

            base.Dispose();
        }

        public ClusterInfo ClusterInfo
        {
            get { return m_clusterInfo; }
            private set
            {
                // Raising PropertyChanged here is what triggers UpdateClusterInfo_ through the
                // node's own handler; the info-object notification follows it.
                m_clusterInfo = value;
                RaisePropertyChanged_(nameof(ClusterInfo));
                SendInfoObjectNotification_();
            }
        }

        public override ClientRefObject ClientRefObject => new ClientRefObject(m_clusterInfo.Id);

        protected override void OnMouseDoubleClick_()
        {
            // A double-click logs in only for a childless cluster that is known, reachable, not
            // yet authenticated and allowed to log in; in every other case, such as a logged-out
            // cluster that already has children, it toggles expansion.
            if (Children.Count == 0 && m_clusterInfo != null && m_clusterInfo.IsAvailable && !m_clusterInfo.IsAuthenticated && CanLogin_(null))
            {
                GuiManager.Instance.LoginManager.RequestLogin(m_clusterInfo.Id);
            }
            else
            {
                IsExpanded = !IsExpanded;
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public Command LogInCommand
        {
            get
            {
                // Available ends up true only for a known, reachable, unauthenticated cluster;
                // CanLogin_ is passed separately as the command's can-execute check.
                string text = Localization.GetString("SystemExplorerLogIn");
                Command cmd = new Command(OnLoginExecuted_, null, CanLogin_, text);
                cmd.Available = false;
                if (m_clusterInfo != null)
                {
                    if (!m_clusterInfo.IsAvailable)
                    {
                        cmd.Available = false;
                    }
                    else if (m_clusterInfo.IsAuthenticated)
                    {
                        cmd.Available = false;
                    }
                    else
                    {
                        cmd.Available = true;
                    }
                }
                return cmd;
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public Command LogOutCommand
        {
            get
            {
                // The mirror of LogInCommand: Available is true only when the cluster is known,
                // reachable and already authenticated.
                string text = Localization.GetString("SystemExplorerLogOut");
                Command cmd = new Command(OnLogoutExecuted_, null, CanLogout_, text);
                cmd.Available = false;
                if (m_clusterInfo != null)
                {
                    if (!m_clusterInfo.IsAvailable)
                    {
                        cmd.Available = false;
                    }
                    else if (m_clusterInfo.IsAuthenticated)
                    {
                        cmd.Available = true;
                    }
                    else
                    {
                        cmd.Available = false;
                    }
                }
                return cmd;
            }
        }

        public Command DualAuthorizationLogIn
        {
            get
            {
                // Offered only when the cluster's login session requires dual authorization and
                // has not got it yet; no session or an unreachable cluster leaves it unavailable.
                string text = Localization.GetString("DualAuthorizationLogIn");
                Command cmd = new Command(OnDualAuthLogIn_, null, CanDualLogin_, text);
                cmd.Available = false;
                if (m_clusterInfo != null && m_clusterInfo.IsAvailable)
                {
                    ILoginSessionInfo sessionInfo = GuiManager.Instance.LoginManager.GetLoginSessionInfo(m_clusterInfo.Id);
                    if ( sessionInfo != null)
                    {
                        cmd.Available = sessionInfo.IsDualAuthRequired && !sessionInfo.IsDualAuthorized;
                    }
                }
                return cmd;
            }
        }

        private void OnDualAuthLogOut_()
        {
            ILoginSessionInfo sessionInfo = GuiManager.Instance.LoginManager.GetLoginSessionInfo(m_clusterInfo.Id);
            DialogManager.ShowModal(new DualAuthCredentials(sessionInfo == null ? "" : sessionInfo.DualAuthUsername, true, true, DateTime.UtcNow));
        }

        private bool CanDualLogout_(object args)
        {
            return (GuiManager.Instance.LoginManager.CanLogin && GuiManager.Instance.HasCap(AppCaps_t.CLUSTER));
        }

        public Command EnableEmergencyOverride
        {
            get
            {
                // Offered only when the session is eligible for emergency override and it is not
                // already enabled.
                string text = Localization.GetString("EnableEmergencyOverride");
                Command cmd = new Command(OnEnableEmergencyOverride_, null, null, text);
                cmd.Available = false;

                if (m_clusterInfo != null)
                {
                    if (m_clusterInfo.IsAvailable)
                    {
                        ILoginSessionInfo sessionInfo = GuiManager.Instance.LoginManager.GetLoginSessionInfo(m_clusterInfo.Id);
                        if (sessionInfo != null)
                        {
                            cmd.Available = sessionInfo.IsEoEligible && !sessionInfo.IsEoEnabled;
                        }
                    }
                }
                return cmd;

            }
        }

        public Command DisableEmergencyOverride
        {
            get
            {
                // Offered whenever the cluster is reachable and its session has emergency override
                // enabled.
                string text = Localization.GetString("DisableEmergencyOverride");
                Command cmd = new Command(OnDisableEmergencyOverride_, null, null, text);
                cmd.Available = false;

                if (m_clusterInfo != null)
                {
                    if (m_clusterInfo.IsAvailable)
                    {
                        ILoginSessionInfo sessionInfo = GuiManager.Instance.LoginManager.GetLoginSessionInfo(m_clusterInfo.Id);
                        if (sessionInfo != null)
                        {
                            cmd.Available = sessionInfo.IsEoEnabled;
                        }
                    }
                }
                return cmd;

            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public Command PropertiesCommand
        {
            get
            {
                // Requires an authenticated, reachable cluster plus both the ClusterManagement
                // privilege for this cluster and the CLUSTER_DB capability.
                Command cmd = new SetupPanelCommand();
                cmd.Available = false;
                if (m_clusterInfo != null)
                {
                    if (!m_clusterInfo.IsAvailable)
                    {
                        cmd.Available = false;
                    }
                    else if (m_clusterInfo.IsAuthenticated)
                    {
                        cmd.Available = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ClusterManagement, m_clusterInfo.Id) &&
                            GuiManager.Instance.HasCap(AppCaps_t.CLUSTER_DB);
                    }
                    else
                    {
                        cmd.Available = false;
                    }
                }
                return cmd;
            }
        }

        public Command CreateMapViewCommand
        {
            get
            {
                // Builds a map-view command for this cluster's id on each read.
                return new CreateMapViewCommand(m_clusterInfo.Id);
            }
        }

        public INodeTreeFactory NodeFactory { get; }

        private bool CanDualLogin_(object args)
        {
            // Dual login, logout and login all use the same test: the login manager must allow
            // logins and the application must have the CLUSTER capability.
            return (GuiManager.Instance.LoginManager.CanLogin && GuiManager.Instance.HasCap(AppCaps_t.CLUSTER));
        }

        private bool CanLogout_(object args)
        {
            return (GuiManager.Instance.LoginManager.CanLogin && GuiManager.Instance.HasCap(AppCaps_t.CLUSTER) );
        }

        private bool CanLogin_(object args)
        {
            return ( GuiManager.Instance.LoginManager.CanLogin && GuiManager.Instance.HasCap(AppCaps_t.CLUSTER));
        }

        private void OnLoginExecuted_()
        {
            GuiManager.Instance.LoginManager.RequestLogin(m_clusterInfo.Id);
        }

        private void OnLogoutExecuted_()
        {
            // A cluster with no info has no id to log out of, so the command does nothing.
            if (m_clusterInfo == null)
            {
                return;
            }

            GuiManager.Instance.LoginManager.Logout(m_clusterInfo.Id);
        }

        private void OnDualAuthLogIn_()
        {
            // If any panel in any window is shared, the user gets a yes/no warning first;
            // answering no stops before any credentials are asked for.
            if (GuiManager.Instance.ViewWindows.SelectMany(w => w.ViewPanels).Any(p => p.IsShared) &&
                DialogManager.ShowModalMessageBox(Localization.GetString("DualAuthorizationCollabEndingWarningText"),
                    Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.YesNo,
                    DialogManager.Icon.Warning) == false)
            {
                return;
            }

            // Without a login server for this cluster there is nothing to authenticate against, so
            // the attempt ends here.
            ServerGid server = GuiManager.Instance.LoginManager.GetLoginServerGid(m_clusterInfo.Id);
            if (server == null)
            {
                return;
            }

            DualAuthCredentials credentials = new DualAuthCredentials();
            // Login goes ahead only when the credentials dialog is confirmed, using the cluster
            // name and the entered user name and password with OnDualAuthLoginResult_ as the
            // result callback.
            if (DialogManager.ShowModal(credentials))
            {
                var loginController = new App.LoginMgmt.LoginController();
                m_userName = credentials.Username;
                m_password = credentials.Password;
                loginController.Login(GuiManager.Instance, server,
                    m_clusterInfo.Name, credentials.Username, credentials.Password, LoginResultCondition.None, OnDualAuthLoginResult_, false, true, false, false);
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters",
            MessageId = "0#")]
        private void OnDualAuthLoginResult_(ClusterGid id)
        {
        }

        private void OnEnableEmergencyOverride_()
        {
            // Both override commands ask for confirmation first; declining leaves the session
            // untouched.
            if (DialogManager.ShowModalMessageBox(Localization.GetString("EnableEmergencyOverrideWarningText"),
                   Localization.GetString("EnableEmergencyOverride"),
                   DialogManager.Buttons.YesNo,
                   DialogManager.Icon.Warning) == false)
            {
                return;
            }

            // Requests a re-authentication that adds emergency override; the outcome is reported
            // to OnReauthResult_.
            GuiManager.Instance.LoginManager.Reauth(m_clusterInfo.Id, ReauthMode.EmergencyOverride, ReauthAction.Add, OnReauthResult_);
        }

        private void OnDisableEmergencyOverride_()
        {
            if (DialogManager.ShowModalMessageBox(Localization.GetString("DisableEmergencyOverrideWarningText"),
                   Localization.GetString("DisableEmergencyOverride"),
                   DialogManager.Buttons.YesNo,
                   DialogManager.Icon.Warning) == false)
            {
                return;
            }

            // Same request as enabling but with ReauthAction.Remove.
            GuiManager.Instance.LoginManager.Reauth(m_clusterInfo.Id, ReauthMode.EmergencyOverride, ReauthAction.Remove, OnReauthResult_);
        }

        private void OnReauthResult_(ClusterGid clusterId, ReauthResult result)
        {
            // Any result other than Success shows one generic error box; success shows nothing.
            if (result != ReauthResult.Success)
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("EmergencyOverrideOperationError"), null, DialogManager.Buttons.Ok, DialogManager.Icon.Error);
            }
        }

        private async Task UpdateClusterInfo_()
        {
            // Without cluster info the node falls back to the default label and its NodeState is
            // left as it was.
            if (m_clusterInfo != null)
            {
                DisplayName = m_clusterInfo.Name;
            }
            else
            {
                DisplayName = mr_defaultDiplayName;
            }            

            if (m_clusterInfo != null)
            {
                // Unreachable wins over authentication: a cluster that is reachable but not
                // authenticated shows as LoggedOut, and only a reachable authenticated one shows
                // as Connected.
                if (!m_clusterInfo.IsAvailable)
                {
                    NodeState = NodeState.Disconnected;
                }
                else if (m_clusterInfo.IsAuthenticated)
                {
                    NodeState = NodeState.Connected;
                }
                else
                {
                    NodeState = NodeState.LoggedOut;
                }
            }

            UpdateVisibilityOfCluster_();
            UpdateContextMenu_();

            // The subclass hook runs last, after name, state and visibility are updated.
            await ClusterInfoChanged_();
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters",
            MessageId = "0#")]
        private void OnClusterInfoChanged_(ClusterInfo clusterInfo)
        {
            // Assigning through the property, not the field, so catalog updates get the same
            // refresh and notifications as the first assignment.
            ClusterInfo = clusterInfo;
        }

        protected virtual async Task ClusterInfoChanged_()
        {
        }

        protected virtual void SessionInfoChanged_()
        {
        }

        private void UpdateContextMenu_()
        {
            if (m_clusterInfo == null)
            {
                return;
            }
        }

        protected virtual void UpdateVisibilityOfCluster_()
        {
            // The view state decides, and it may receive null when the cluster is not in the
            // catalog.
            IsVisible = m_viewState.ShouldShowCluster(m_clusterInfo);
        }
    }
}
