/*
 * Represents one remote cluster as a login node: it holds the cluster info and exposes login and
 * logout commands plus a double-click action, all of which ask the login manager to act on that
 * cluster, gated by the parent login object. A small flag state tracks two independent events, the
 * cluster info becoming authenticated and the user permissions for that cluster loading, which may
 * arrive in either order. A login tracking event is recorded when both flags first become set, and
 * again only after non-authenticated info has reset the state. Permission events reach the node
 * through a weakly-held relay that is subscribed in the constructor and removed in the finalizer.
 */
using System;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Audit;
using GuiClr.Containers;
using GuiClr.UserMgmt;
using GuiClr.WpfBase;
using GuiClr.WpfBase.Enums;
using System.Collections.Generic;

namespace GuiClr.Audit
{
    public class SiteLoginNode : ProxyBase, IActionObject
    {
        private static readonly Logger sr_logger = new Logger("GuiClr.Audit.SiteLoginNode");

        /// <summary>
        /// Assigning Info here can at most set the authenticated flag, never both flags, so no
        /// login event can be recorded before m_loginParent is assigned below.
        /// </summary>
        public SiteLoginNode(ClusterInfo info, ILoginObject loginParent, GuiManager guiManager = null)
        { 
            Info = info;

            m_loginParent = loginParent;
            // When no manager is passed, the shared GuiManager.Instance is used for login requests
            // and the permission subscription.
            m_guiManager = guiManager ?? GuiManager.Instance;
            // The subscription goes through a relay that holds the node only weakly, so the node
            // can be collected and its finalizer removes the relay.
            m_permissionLoadedRelay = new PermissionLoadedRelay(this);
            m_guiManager.PermissionsManager.UserPermissionsLoaded += m_permissionLoadedRelay.OnLoaded;
        }

        /// <summary>
        /// Runs only after the node has been collected, which the weak relay allows; it detaches
        /// the relay's handler so the permissions manager no longer holds the relay.
        /// </summary>
        ~SiteLoginNode()
        {
            m_guiManager.PermissionsManager.UserPermissionsLoaded -= m_permissionLoadedRelay.OnLoaded;
        }

        /// <summary>
        /// The remote cluster to which this login control is associated
        /// </summary>
        public ClusterInfo Info
        {
            get
            {
                return m_clusterInfo;
            }

            set
            {
                // IsCloudConnected is derived from the cluster info, so it is read before the swap
                // and a change notification is raised only if the new info changes its value.
                bool isCloudConnected = IsCloudConnected;

                SetValue_(ref m_clusterInfo, value, () => Info);

                if (isCloudConnected != IsCloudConnected)
                {
                    RaisePropertyChanged_(nameof(IsCloudConnected));
                }

                // Authenticated info adds its flag and keeps any permissions-loaded flag; any
                // other info, including null, clears both. Example: state 3 (both flags), info
                // turns unauthenticated gives 0, re-authenticated gives 2, and permissions loaded
                // gives 3, which records the event again.
                if (value?.IsAuthenticated == true)
                {
                    State |= ClusterStates.ClusterInfoAuthenticated;
                }
                else
                {
                    State = ClusterStates.None;
                }
            }
        }

        public void OnMouseDoubleClick_()
        {
            if (m_clusterInfo == null)
            {
                return;
            }

            // A double-click only requests a login for a cluster that is reachable and not yet
            // authenticated, and only when the parent login object allows login; it never logs
            // out.
            if (m_clusterInfo.IsAvailable && m_clusterInfo.IsAuthenticated == false)
            {
                if (CanLogin_(null))
                {
                    m_guiManager.LoginManager.RequestLogin(m_clusterInfo.Id);
                }
            }
        }

        /// <summary>
        /// Instruct the LoginManager to perform a login to this site
        /// </summary>
        public Command LogInCommand
        {
            get
            {
                // A new Command is built on every read, with the localized caption and CanLogin_
                // as its enable check.
                string inLoginCommandName = (string)EagleClr.Localization.GetString("SystemExplorerLogIn");

                return new Command(OnLoginExecuted_,
                                   null,
                                   CanLogin_,
                                   inLoginCommandName,
                                   null);

            }
        }

        /// <summary>
        /// Command to instruct the LoginManager to perform a Logout to this site
        /// </summary>
        public Command LogOutCommand
        {
            get
            {
                string inLogoutCommandName = (string)EagleClr.Localization.GetString("SystemExplorerLogOut");

                return new Command(OnLogoutExecuted_,
                                   null,
                                   CanLogout_,
                                   inLogoutCommandName,
                                   null);

            }
        }

        private bool m_isConnecting;

        /// <summary>
        /// Is true while the login is in progress
        /// This is used to display a busy indicator
        /// </summary>
        public bool IsConnecting
        {
            get
            {
                return m_isConnecting;
            }

            set
            {
                SetValue_(ref m_isConnecting, value, () => IsConnecting);
            }
        }

        public bool IsCloudConnected => (m_clusterInfo != null) && m_clusterInfo.IsCloudConnected && m_clusterInfo.IsAvailable;

        public bool IsVisible { get; set; }

        public void TakeAction()
        {
            OnMouseDoubleClick_();
        }

        /// <summary>
        /// The login handler is invoked when the 'login' command is signalled
        /// </summary>
        void OnLoginExecuted_()
        {
            if (m_clusterInfo == null)
            {
                return;
            }

            m_guiManager.LoginManager.RequestLogin(m_clusterInfo.Id);
        }

        /// <summary>
        /// The logout handler is invoked when the 'logout' command is signalled
        /// </summary>
        void OnLogoutExecuted_()
        {
            if (m_clusterInfo == null)
            {
                return;
            }

            m_guiManager.LoginManager.RequestLogout(m_clusterInfo.Id);
        }

        /// <summary>
        /// Both enable checks ignore their argument and return the parent login object's current
        /// flag.
        /// </summary>
        bool CanLogout_(object args)
        {
            return m_loginParent.CanLogout;
        }

        bool CanLogin_(object args)
        {
            return m_loginParent.CanLogin;
        }

        private void RecordLoginEvent_()
        {
            UserGid userGid;
            string lastUsedDomain;
            bool foundUser = GuiManager.Instance.LoginManager.GetUser(m_clusterInfo.Id, out userGid, out lastUsedDomain);

            // Without the logged-in user for this cluster, no event is recorded at all.
            if (foundUser == false)
            {
                sr_logger.Warning($"Failed to get the logged in user for cluster : {m_clusterInfo.Id.UuidString()}");
                return;
            }

            // The action is picked by priority: cloud login, then Windows domain login, then the
            // first matching user attribute in the order below; plain Login remains when no
            // attribute matches or the attributes can't be read.
            DataTrackingActions action = DataTrackingActions.Login;

            if (m_loginParent.CloudLogin)
            {
                action = DataTrackingActions.CloudLogin;
            }
            else if (m_loginParent.WindowsLogin)
            {
                action = DataTrackingActions.WindowsDomainLogin;
            }
            else
            {
                VmsUserAttributes attributes;
                bool success = GuiManager.Instance.PermissionsManager.GetUserAttributes(m_clusterInfo.Id, userGid, out attributes);

                if (success)
                {
                    if (attributes[VmsUserAttribute.AxisAdmin])
                    {
                        action = DataTrackingActions.AxisAdmin;
                    }
                    else if (attributes[VmsUserAttribute.AxisDistributedLogin])
                    {
                        action = DataTrackingActions.AxisDistributedUser;
                    }
                    else if (attributes[VmsUserAttribute.AxisLocalLogin])
                    {
                        action = DataTrackingActions.AxisLocalUser;
                    }
                    else if (attributes[VmsUserAttribute.AirTrafficControl])
                    {
                        action = DataTrackingActions.AirTrafficControlUser;
                    }
                }
                else
                {
                    sr_logger.Warning($"Failed to get attributes for user : {userGid.GidAsString}");
                }
            }

            // The VmsToolsLogin tag is always sent, as Yes or No depending on whether the
            // AxisAdminLogin privilege is allowed on this cluster.
            Dictionary<string, string> args = new Dictionary<string, string>()
            {
                { DataTrackingTags.VmsToolsLogin.ToString(), GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.AxisAdminLogin, m_clusterInfo.Id) ? DataTrackingUserPrivilege.Yes.ToString() : DataTrackingUserPrivilege.No.ToString() }
            };

            // A null DataCollectionId yields null, which is not equal to false, so SiteId is added
            // only for a present, non-empty id.
            if (m_clusterInfo.DataCollectionId?.IsEmpty == false)
            {
                args.Add(DataTrackingTags.SiteId.ToString(), m_clusterInfo.DataCollectionId.GidAsString);
            }

            GuiManager.Instance.DataTrackingFacade.RecordEvent(action, args, DataTrackingCategories.SiteLogin);
        }

        /// <summary>
        /// The bits combine, so 1 | 2 = 3 means both events have happened for the current cluster
        /// info.
        /// </summary>
        [Flags]
        private enum ClusterStates
        {
            None = 0,
            UserPermissionsLoaded = 1,
            ClusterInfoAuthenticated = 2,
        }

        private ClusterInfo m_clusterInfo;
        private readonly GuiManager m_guiManager;

        /// <summary>
        /// This is the proper place to save the login information
        /// to ensure we record only after permission have been evaluated
        /// </summary>
        private ClusterStates State
        {
            get
            {
                return m_clusterState;
            }

            set
            {
                // don't send tracking commands for only a new cluster info connected event
                if (m_clusterState == value)
                {
                    return;
                }

                // HasFlag with the combined mask is true only when both bits are set, so the event
                // fires on the step into 3 from 0, 1 or 2; for example, 2 to 3 records, while 3 to
                // 3 has already returned above.
                ClusterStates statesToCapture = ClusterStates.UserPermissionsLoaded | ClusterStates.ClusterInfoAuthenticated;
                if (value.HasFlag(statesToCapture) && !m_clusterState.HasFlag(statesToCapture))
                {
                    RecordLoginEvent_();
                }

                // The state is stored after recording, so RecordLoginEvent_ runs while the
                // previous state is still in place.
                m_clusterState = value;
            }
        }

        private void OnUserPermissionLoaded_(Error err, ClusterGid id)
        {
            // Failed loads, loads for other clusters, and loads before any cluster info exists are
            // ignored; a load that arrives before authentication just sets flag 1 and waits for
            // flag 2.
            if (m_clusterInfo == null)
            {
                return;
            }

            if (err == Error.OK)
            {
                if (id == m_clusterInfo.Id)
                {
                    State |= ClusterStates.UserPermissionsLoaded;
                }
            }
        }

        private readonly ILoginObject m_loginParent;
        private ClusterStates m_clusterState;
        private readonly PermissionLoadedRelay m_permissionLoadedRelay;

        /// <summary>
        /// Forwards permission-loaded events to the node while it is still alive.
        /// </summary>
        private sealed class PermissionLoadedRelay
        {
            private readonly WeakReference<SiteLoginNode> m_node;

            public PermissionLoadedRelay(SiteLoginNode node)
            {
                m_node = new WeakReference<SiteLoginNode>(node);
            }

            public void OnLoaded(Error err, ClusterGid id)
            {
                SiteLoginNode node;
                // Once the node has been collected, the event is dropped without any effect.
                if (m_node.TryGetTarget(out node))
                {
                    node.OnUserPermissionLoaded_(err, id);
                }
            }
        }
    }
}
