namespace GuiClr.App
{
    using System.Collections.Generic;

    using EagleClr;
    using EagleCs;
    using GuiClr;
    using GuiClr.UserMgmt;

    public partial class PermissionsManager
    {
        public PermissionsManager()
        {
            m_clusterData = new Dictionary<ClusterGid, ClusterPermissionData>();
            m_serverPrivileges = new Dictionary<ServerGid, ReferenceCountSet<Privilege>>();
            m_clusterReadyTracker = new Dictionary<ClusterGid, bool>();
            m_licensePrivileges = new Dictionary<LicenseGid, ISet<Privilege>>();
            m_globalPrivileges = new ReferenceCountSet<Privilege>();
            m_globalPrivilegeDelegates = new WeakDelegateMap<Privilege, BoolHandler, bool>();
            m_perServerPrivileges = new HashSet<Privilege>();
            m_accessControlEntityPrivileges = new HashSet<Privilege>();
            m_userManagers = new Dictionary<ClusterGid, UserManager>();
            m_onPermissionsLoadedDelegate = new AllLoadedHandler(OnUserManagerLoaded_);
            m_onSiteViewLoadedDelegate = new ClusterPermissionData.SiteViewUpdatedHandler(OnSiteViewUpdated_);
            m_bActive = true;
        }

        /// <summary>
        /// Starts following a cluster that the user has logged in to: its site view and its users
        /// and groups, from which the user's groups give it their privileges.
        /// </summary>
        public void AddCluster(ClusterGid clusterId, UserGid userId)
        {
            if (!m_bActive || m_clusterData.ContainsKey(clusterId))
                return;
            var clusterData = new ClusterPermissionData(clusterId);
            clusterData.Subjects.Add(userId);
            clusterData.SiteViewUpdated += m_onSiteViewLoadedDelegate;
            m_clusterData[clusterId] = clusterData;
            var manager = new UserManager(clusterId, true);
            m_userManagers[clusterId] = manager;
            manager.AllLoaded += m_onPermissionsLoadedDelegate;
        }

        /// <summary>
        /// The privileges of the user's groups in the cluster, counted once per group, and made
        /// global when every source allows them.
        /// </summary>
        private void OnUserManagerLoaded_(Error error, ClusterGid clusterId)
        {
            ClusterPermissionData clusterData = null;
            UserManager manager = null;
            if (!m_clusterData.TryGetValue(clusterId, out clusterData) || !m_userManagers.TryGetValue(clusterId, out manager))
                return;
            UserGid userId = GetUserId(clusterId);
            foreach (Group group in manager.Groups)
            {
                if (userId == null || !group.Users.Contains(userId) || !clusterData.Subjects.Add(group.Id))
                    continue;
                foreach (Privilege privilege in GetGroupPrivileges_(GetPrivilegesByGroup_(clusterId, group.Id).VmsPrivileges))
                {
                    if (clusterData.Add(privilege, PrivilegeSource.Group) && m_globalPrivileges.Add(privilege))
                        m_globalPrivilegeDelegates.Raise(privilege, true);
                }
            }
            OnUpdateUserPermissions_(error, clusterId);
        }

        protected virtual void raise_UserPermissionsLoaded(Error error, ClusterGid clusterId)
        {
            var handlers = this.UserPermissionsLoaded;
            if (handlers != null)
                handlers(error, clusterId);
        }

        /// <summary>
        /// The privileges a request stands for; each must hold.
        /// </summary>
        private IEnumerable<Privilege> GetSubPrivileges(Privilege privilege, ClusterGid clusterId)
        {
            return new[] { privilege };
        }

        /// <summary>
        /// A privilege on one object: held in the object's cluster (or a special case there), on
        /// the object's server or roots, and, for a group privilege, given to one of the user's
        /// subjects on the object.
        /// </summary>
        private bool IsAllowed_(Privilege privilege, Gid @object)
        {
            ClusterGid clusterId = @object != null ? @object.ToClusterGid : null;
            ClusterPermissionData clusterData = null;
            if (clusterId == null || !m_clusterData.TryGetValue(clusterId, out clusterData))
                return IsAllowed(privilege);
            if (IsSpecialCase_(privilege, clusterId, clusterData))
                return true;
            if (!clusterData.IsSet(privilege))
                return false;
            if (@object.Type == GidType.Server)
                return IsAllowedOnServer_(privilege, (ServerGid)@object);
            if (@object.Type == GidType.Cluster || privilege >= Privilege.__vmsPrivilegeSize)
                return true;
            foreach (Gid subject in clusterData.Subjects)
            {
                foreach (var effective in clusterData.AccessInfos.GetEffective(subject))
                {
                    if (effective.Item1.Equals(@object) && effective.Item2[(VmsGroupPrivilege)privilege])
                        return true;
                }
            }
            return false;
        }

        private void DisposeManaged_()
        {
            m_bActive = false;
            foreach (UserManager manager in m_userManagers.Values)
            {
                manager.AllLoaded -= m_onPermissionsLoadedDelegate;
                manager.Dispose();
            }
            m_userManagers.Clear();
            foreach (ClusterPermissionData clusterData in m_clusterData.Values)
            {
                clusterData.SiteViewUpdated -= m_onSiteViewLoadedDelegate;
                clusterData.Dispose();
            }
            m_clusterData.Clear();
        }
    }
}
