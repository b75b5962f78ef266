namespace GuiClr.App
{
    using System.Collections.Generic;
    using System.Linq;

    using EagleClr;
    using EagleCs;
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
            // The clusters come and go with the logins the catalog reports.
            IGuiManagerBase guiManager = GuiManagerBase.Instance;
            if (guiManager != null && guiManager.SystemCatalog != null)
                guiManager.SystemCatalog.AuthenticatedClustersChanged += OnAuthenticatedClustersChanged_;
        }

        /// <summary>
        /// The edition of the logged-in sites' licences, once one is known.
        /// </summary>
        public virtual string SystemEditionString
        {
            get
            {
                LicenseServerClass? serverClass = m_clusterData.Values.Select(d => d.ServerClass).FirstOrDefault(c => c.HasValue);
                return serverClass.HasValue ? serverClass.Value.ToString() : null;
            }
        }

        private void OnAuthenticatedClustersChanged_(IEnumerable<ClusterInfo> addedClusters, IEnumerable<ClusterGid> removedClusters)
        {
            foreach (ClusterGid clusterId in removedClusters)
                RemoveCluster_(clusterId);
            foreach (ClusterInfo cluster in addedClusters)
            {
                ILoginSessionInfo session = cluster.IsAuthenticated ? GuiManagerBase.Instance.LoginManager.GetLoginSessionInfo(cluster.Id) : null;
                if (session != null)
                    AddCluster_(cluster.Id, session.UserId);
            }
        }

        /// <summary>
        /// Starts following a cluster that the user has logged in to: its site view and its users
        /// and groups, from which the user's groups give it their privileges.
        /// </summary>
        private void AddCluster_(ClusterGid clusterId, UserGid userId)
        {
            if (!m_bActive || m_clusterData.ContainsKey(clusterId))
                return;
            var manager = new UserManager(clusterId, true);
            var clusterData = new ClusterPermissionData(clusterId, manager.AccessInfos);
            clusterData.Subjects.Add(userId);
            clusterData.SiteViewUpdated += m_onSiteViewLoadedDelegate;
            m_clusterData[clusterId] = clusterData;
            m_userManagers[clusterId] = manager;
            manager.AllLoaded += m_onPermissionsLoadedDelegate;
        }

        /// <summary>
        /// The user has left the cluster: what its groups gave is taken back.
        /// </summary>
        private void RemoveCluster_(ClusterGid clusterId)
        {
            ClusterPermissionData clusterData = null;
            if (!m_clusterData.TryGetValue(clusterId, out clusterData))
                return;
            foreach (Privilege privilege in clusterData.Privileges)
            {
                if (m_globalPrivileges.Remove(privilege))
                    m_globalPrivilegeDelegates.Raise(privilege, false);
            }
            m_clusterData.Remove(clusterId);
            m_clusterReadyTracker.Remove(clusterId);
            clusterData.SiteViewUpdated -= m_onSiteViewLoadedDelegate;
            clusterData.Dispose();
            UserManager manager = null;
            if (m_userManagers.TryGetValue(clusterId, out manager))
            {
                m_userManagers.Remove(clusterId);
                manager.AllLoaded -= m_onPermissionsLoadedDelegate;
                manager.Dispose();
            }
        }

        /// <summary>
        /// A private object is overridden for the others group with nothing, and for the user's own
        /// groups with the privileges they manage it with; a public one loses its overrides.
        /// </summary>
        public virtual void SetPrivate(Gid @object, bool bPrivate, VmsGroupPrivileges privsManaged, EagleClr.ErrorHandler resultHandler)
        {
            ClusterPermissionData clusterData = null;
            UserManager manager = null;
            ClusterGid clusterId = @object.ToClusterGid;
            if (clusterId == null || !m_clusterData.TryGetValue(clusterId, out clusterData) || !m_userManagers.TryGetValue(clusterId, out manager))
            {
                if (resultHandler != null)
                    resultHandler(Error.NotFound);
                return;
            }
            foreach (AccessInfo info in clusterData.AccessInfos.GetOverridesForObject(@object))
                clusterData.AccessInfos.Remove(@object, info.SubjectId);
            if (bPrivate)
            {
                foreach (Group group in manager.Groups)
                {
                    if (group.Id.IsOthersGroup)
                        clusterData.AccessInfos.Set(new AccessInfo(@object, group.Id, new VmsGroupPrivileges()));
                    else if (clusterData.Subjects.Contains(group.Id))
                        clusterData.AccessInfos.Set(new AccessInfo(@object, group.Id, privsManaged));
                }
            }
            if (resultHandler != null)
                resultHandler(Error.Success);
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
                ISet<Privilege> privileges = GetGroupPrivileges_(GetPrivilegesByGroup_(clusterId, group.Id).VmsPrivileges);
                // A group without dual authorization lets its users see recorded video on their own
                // (IsAllowed asks for DualAuthorization beside ViewRecordedVideo); for the others a
                // second user's re-authorization gives it.
                if (!group.IsDualAuthEnabled)
                    privileges.Add(Privilege.DualAuthorization);
                foreach (Privilege privilege in privileges)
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
        /// the object's server, and, for a group privilege on an object that access overrides
        /// reach, given there to one of the user's subjects.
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
            // An object that no override reaches has what the cluster gives.
            bool bReached = false;
            foreach (Gid subject in clusterData.Subjects)
            {
                foreach (var effective in clusterData.AccessInfos.GetEffective(subject))
                {
                    if (!effective.Item1.Equals(@object))
                        continue;
                    bReached = true;
                    if (effective.Item2[(VmsGroupPrivilege)privilege])
                        return true;
                }
            }
            return !bReached;
        }

        private void DisposeManaged_()
        {
            m_bActive = false;
            IGuiManagerBase guiManager = GuiManagerBase.Instance;
            if (guiManager != null && guiManager.SystemCatalog != null)
                guiManager.SystemCatalog.AuthenticatedClustersChanged -= OnAuthenticatedClustersChanged_;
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
