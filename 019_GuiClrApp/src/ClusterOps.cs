/*
 * Answers cluster (site) questions for the GUI: whether a server or cluster may join another, how
 * clusters relate as parent and child, which clusters, servers and cameras support a search type
 * or privilege, the site's cloud claiming state, and which certificate fingerprints are stored for
 * a site. Most lookups walk the system catalog from cluster to servers, then to roots, then to
 * entities, and keep IpDevice entities as cameras. Most methods take an optional IGuiManagerBase
 * and fall back to GuiManager.Instance, which supplies the catalog and permissions. The class
 * keeps no state besides its constants, so every result reflects the catalog at the time it is
 * read or enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

using EagleClr;
using Version = EagleCs.Version;

using GuiClr.Configs;

namespace GuiClr.App
{
    public static class ClusterOps
    {
        /// <summary>
        /// Name of the current-user X509 store that GetKnownCertificatesFromUuid opens and scans.
        /// </summary>
        private const string GalrarelSiteCertStoreName = "Galrarel Control Center Site Certificates";
        /// <summary>
        /// A GUID in its hyphenated text form is 36 characters (32 hex digits plus 4 hyphens), so
        /// only that leading part of a certificate's friendly name is compared with the cluster
        /// UUID.
        /// </summary>
        private const int CertFriendlyNameGuidLength = 36;

        /// <summary>
        /// Caps on which a joining server must agree with every server already in the cluster;
        /// IsSiteCapsCompatible_ checks both, and IsJoinParentPermitted tests the same two caps
        /// through TestFamilyServerCapCompat_.
        /// </summary>
        private static readonly ServerCap[] k_restrictedServerCaps = new ServerCap[]
        {
            ServerCap.AppearanceSearchMetadataFamily,
            ServerCap.IdentityGeneralSearchEncrypted
        };

        // This function should only be called when updating the site's local database
        public static bool IsCompatible(
            ClusterInfo clusterInfo,
            Version version,
            ServerCompat compat)
        {
            // The inputs pass through CloneIgnoreBuild, and so do each server's values below, so
            // both sides of every comparison are prepared the same way.
            Version localMinServerVersion = version.CloneIgnoreBuild();
            Version remoteMinServerVersion = compat.MinServerVersion.CloneIgnoreBuild();
            // Only the first connected server that has Compat data decides the result, because
            // both branches inside return. Later servers are never looked at. A cluster with no
            // such server, including one with no servers, gives false.
            foreach (var server in GuiManager.Instance.SystemCatalog.GetServers(clusterInfo.Id))
            {
                if (server.IsConnected && server.Compat != null)
                {
                    // The result is true only when both directions hold: the incoming minimum is
                    // not below this server's minimum, and this server's version is not below the
                    // incoming compat minimum.
                    Version serverVersion = server.Version.CloneIgnoreBuild();
                    Version serverMinServerVersion = server.Compat.MinServerVersion.CloneIgnoreBuild();
                    // Check if server meets the minimum version expectation for the other cluster
                    if (localMinServerVersion.CompareTo(serverMinServerVersion) >= 0 &&
                        // Check if new cluster meets the other server's minimum version
                        serverVersion.CompareTo(remoteMinServerVersion) >= 0)
                        return true;
                    else
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so the version check and its catalog read run only when
        /// the restricted caps already agree.
        /// </summary>
        public static bool IsCompatible(IServerInfo serverInfo, ClusterInfo clusterInfo)
        {
            return IsSiteCapsCompatible_(serverInfo, clusterInfo) &&
                IsCompatible(clusterInfo, serverInfo.Version, serverInfo.Compat);
        }

        /// <summary>
        /// Returns true for any pair and reads neither argument. IsJoinParentPermitted calls it as
        /// its final test, so it adds no restriction there.
        /// </summary>
        public static bool IsCompatible(ClusterInfo childInfo, ClusterInfo parentInfo)
        {
            return true;
        }

        /// <summary>
        /// A null ChildIds collection counts as having no children, so this returns false rather
        /// than throwing.
        /// </summary>
        public static bool IsParent(this ClusterInfo clusterInfo)
        {        
            return clusterInfo != null &&
                clusterInfo.ChildIds != null &&
                clusterInfo.ChildIds.Any();
        }

        /// <summary>
        /// A non-null ParentId is enough, even when the parent cluster is not present in the
        /// catalog.
        /// </summary>
        public static bool IsChild(this ClusterInfo clusterInfo)
        {
            return clusterInfo != null && clusterInfo.ParentId != ClusterGid.Null;
        }

        /// <summary>
        /// Standalone means no parent and no children. ChildIds must be non-null here because Any()
        /// is called on it directly.
        /// </summary>
        public static bool IsStandalone(this ClusterInfo clusterInfo)
        {
            return clusterInfo != null &&
                clusterInfo.ParentId == ClusterGid.Null &&
                !clusterInfo.ChildIds.Any();
        }

        /// <summary>
        /// A null parent returns an empty string. Otherwise the catalog entry for childId comes
        /// first, then the name cached in the parent's ChildGidInfos map, then an empty string.
        /// </summary>
        public static string GetLastKnownChildSiteName(ClusterInfo parentInfo, ClusterGid childId)
        {
            if (parentInfo == null)
                return string.Empty;
            // Try and get the name from the db, it has priority because it may be updated
            var child = GuiManager.Instance.SystemCatalog.GetCluster(childId);
            if (child != null)
                return child.Name;
            // Otherwise get the name from the child gid info metadata
            string name;
            if (parentInfo.ChildGidInfos.TryGetValue(childId, out name))
                return name;
            // If all else fails, just give up
            return string.Empty;
        }

        /// <summary>
        /// Precedence matches the child lookup: empty for a null child or one with no parent, then
        /// the catalog entry, then the ParentName cached on the child.
        /// </summary>
        public static string GetLastKnownParentSiteName(ClusterInfo childInfo)
        {
            if (childInfo == null)
                return string.Empty;
            if (childInfo.ParentId == ClusterGid.Null)
                return string.Empty;
            // Try and get the name from the db, it has priority because it may be updated
            var parent = GuiManager.Instance.SystemCatalog.GetCluster(childInfo.ParentId);
            if (parent != null)
                return parent.Name;
            // Otherwise get the cached name in the metadata
            return childInfo.ParentName;
        }

        /// <summary>
        /// Returns true at the first IP device under the cluster whose camera supports the flag.
        /// The Video privilege on the cluster is checked before any catalog walk.
        /// </summary>
        public static bool CheckClusterSupportsSearchDataFlag(
            ClusterGid clusterId,
            AppearanceDataTypeFlags searchDataFlag,
            IGuiManagerBase guiManager = null)
        {
            // A null manager falls back to the GuiManager singleton; most methods below use the
            // same fallback.
            if (guiManager == null)
                guiManager = GuiManager.Instance;

            var rootInfos = new List<IRootInfo>();

            if (!guiManager.PermissionsManager.IsAllowed(Privilege.Video, clusterId))
                return false;

            // IndoorEagleEye gathers the roots of the cluster's servers. HomeEagleEye takes every
            // root in the catalog whatever clusterId is. Any other application type leaves the
            // list empty, so the result is false.
            if (guiManager.ApplicationType == ApplicationType.IndoorEagleEye)
            {
                rootInfos.AddRange(ClusterOps.GetAllRootInfosUnderCluster(clusterId, guiManager));
            }
            else if (guiManager.ApplicationType == ApplicationType.HomeEagleEye)
            {
                rootInfos.AddRange(guiManager.SystemCatalog.Roots);
            }

            foreach (var rootInfo in rootInfos)
            {
                // Only IpDevice entities are treated as cameras. The Where is lazy, so entities
                // are filtered while the inner loop pulls them.
                var entityInfos = ClusterOps.GetAllEntityInfosUnderRootInfo(
                        rootInfo, guiManager).Where(e =>
                            e.EntityType == EntityInfoType.IpDevice);
                foreach (var entityInfo in entityInfos)
                {
                    if (DeviceOps.CheckCameraSupportsSearchType(
                        entityInfo, searchDataFlag, guiManager.SystemCatalog))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // AppearenceSearch is only against one server at a time!
        public static bool CheckServerSupportsSearchDataFlag(
            ServerGid serverId,
            AppearanceDataTypeFlags searchDataFlag,
            IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;

            var rootInfos = new List<IRootInfo>();

            // Works like the cluster version, except that the Video privilege is checked against
            // the server id, and for IndoorEagleEye only that one server's roots are searched.
            if (!guiManager.PermissionsManager.IsAllowed(Privilege.Video, serverId))
                return false;

            if (guiManager.ApplicationType == ApplicationType.IndoorEagleEye)
            {
                rootInfos.AddRange(ClusterOps.GetAllRootInfosUnderServer(serverId, guiManager));
            }
            else if (guiManager.ApplicationType == ApplicationType.HomeEagleEye)
            {
                rootInfos.AddRange(guiManager.SystemCatalog.Roots);
            }

            foreach (var rootInfo in rootInfos)
            {
                var entityInfos = ClusterOps.GetAllEntityInfosUnderRootInfo(
                        rootInfo, guiManager).Where(e =>
                            e.EntityType == EntityInfoType.IpDevice);
                foreach (var entityInfo in entityInfos)
                {
                    if (DeviceOps.CheckCameraSupportsSearchType(
                        entityInfo, searchDataFlag, guiManager.SystemCatalog))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Check if the cluster passed in supports Focus Of Attention.  This requires the current
        /// user to have the Focus Of Attention privilege, as well as being granted video viewing rights.
        /// </summary>
        /// <param name="cluster">The cluster to check privileges against.</param>
        /// <param name="guiManager">The gui manager.</param>
        /// <returns>Returns <c>True</c> if cluster supports showing Focus Of Attention, <c>False</c> otherwise.</returns>
        public static bool CheckIfClusterSupportsFocusAttention(ClusterInfo cluster, IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;

            // Both privileges are required on the same cluster. cluster must be non-null because
            // its Id is read directly.
            return guiManager.PermissionsManager.IsAllowed(Privilege.FocusOfAttention, cluster.Id)
                && guiManager.PermissionsManager.IsAllowed(Privilege.LiveVideo, cluster.Id);
        }

        /// <summary>
        /// Given a list of privileges, return all authenticated clusters that
        /// support the privileges.  These privileges shouldn't require other privileges to be included.
        /// If non CAC, everything is allowed, isn't even considered, it will return all
        /// authenticated clusters.
        /// </summary>
        /// <param name="requiredPrivileges">The list of privileges.</param>
        /// <returns>A list of clusters that all have the required privileges.</returns>
        public static IEnumerable<ClusterInfo> GetAllAuthenticatedClustersSupportingPrivileges(
            List<Privilege> requiredPrivileges,
            IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;

            // Starts from all authenticated clusters. For IndoorEagleEye each privilege narrows
            // the set in turn, so only clusters holding every privilege remain. Example: clusters
            // A, B, C with [Video, X]; Video keeps A and B, X keeps B, result [B]. An empty list
            // or any other application type returns the set unfiltered.
            IEnumerable<ClusterInfo> clusters =
                guiManager.SystemCatalog.GetAuthenticatedClusters();

            if (guiManager.ApplicationType == ApplicationType.IndoorEagleEye)
            {
                foreach (Privilege priv in requiredPrivileges)
                    clusters = GetClustersWithPermission_(clusters, priv, guiManager.PermissionsManager);
            }

            return clusters;
        }
        /// <summary>
        /// Get all the clusters that support ExternalAnalytic.
        /// </summary>
        /// <param name="caps">The external analytics caps to filter by.</param>
        /// <param name="catalog">The system catalog.</param>
        /// <returns>All cluster IDs that support ExternalAnalytic.</returns>
        public static IEnumerable<ClusterGid> GetAllClusterIdsSupportingExternalAnalyticCap(
            ExternalAnalyticsCaps caps,
            ISystemCatalog catalog = null)
        {
            if (catalog == null)
                catalog = GuiManager.Instance.SystemCatalog;

            // The sequence is lazy, so server caps are read when the caller enumerates it, not
            // when this method returns.
            return catalog.GetAuthenticatedClusters()
                .Select(selectedCluster => selectedCluster.Id)
                .Where(clusterId => HasExternalAnalyticsCaps_(clusterId, catalog, caps));
        }
        /// <summary>
        /// Given a list of privileges, return true if at least one of the authenticated clusters
        /// supports all the privileges.
        /// </summary>
        /// <param name="requiredPrivileges">The list of privileges.</param>
        /// <returns>True if at least one of the clusters support all the privileges.</returns>
        public static bool CheckIfAnyAuthenticatedServersSupportPrivileges(
            List<Privilege> requiredPrivileges,
            IGuiManagerBase guiManager = null)
        {
            // True when the filtered set is non-empty. Outside IndoorEagleEye this reduces to
            // whether any cluster is authenticated.
            return ClusterOps.GetAllAuthenticatedClustersSupportingPrivileges(
                requiredPrivileges, guiManager).Any();
        }
        /// <summary>
        /// Check if any of the authenticated clusters support a certain search type.
        /// </summary>
        /// <param name="searchDataFlag">The search type flag to check against.</param>
        /// <returns>True if at least one of the authenticated Clusters support the search type flag, 
        /// False otherwise.</returns>
        public static bool CheckIfAnyAuthenticatedServersSupportSearchType(
            AppearanceDataTypeFlags searchDataFlag, IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;

            var rootInfos = new List<IRootInfo>();

            // Under IndoorEagleEye only authenticated clusters with the Video privilege contribute
            // roots. HomeEagleEye uses every catalog root. Other application types add no roots
            // and give false.
            if (guiManager.ApplicationType == ApplicationType.IndoorEagleEye)
            {
                foreach (var cluster in GetClustersWithPermission_(
                    guiManager.SystemCatalog.GetAuthenticatedClusters().ToList(),
                    Privilege.Video, guiManager.PermissionsManager))
                {
                    rootInfos.AddRange(ClusterOps.GetAllRootInfosUnderCluster(cluster.Id, guiManager));
                }
            }
            else if (guiManager.ApplicationType == ApplicationType.HomeEagleEye)
            {
                rootInfos.AddRange(GuiManager.Instance.SystemCatalog.Roots);
            }

            foreach (var rootInfo in rootInfos)
            {
                var entityInfos = ClusterOps.GetAllEntityInfosUnderRootInfo(
                        rootInfo, guiManager).Where(e => e.EntityType == EntityInfoType.IpDevice);

                // Any stops at the first supporting camera. This overload of
                // CheckCameraSupportsSearchType is called without a catalog argument.
                var foundValidCamera = entityInfos.Any(entity =>
                    DeviceOps.CheckCameraSupportsSearchType(entity, searchDataFlag));

                if (foundValidCamera)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the authenticated clusters containing a device that supports the search type.
        /// </summary>
        public static IEnumerable<ClusterInfo> GetAllAuthenticatedClustersSupportingSearchType(AppearanceDataTypeFlags searchDataFlag, IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;

            // There is no application-type branch and entities are not filtered to IpDevice here.
            // The loops keep scanning after a match, so the Contains check keeps each cluster in
            // the result at most once.
            List<ClusterInfo> validClusterInfos = new List<ClusterInfo>();

            foreach (ClusterInfo cluster in GetClustersWithPermission_(
                guiManager.SystemCatalog.GetAuthenticatedClusters().ToList(),
                Privilege.Video, guiManager.PermissionsManager))
            {
                var rootInfos = ClusterOps.GetAllRootInfosUnderCluster(cluster.Id, guiManager);
                foreach (IRootInfo rootInfo in rootInfos)
                {
                    var entityInfos = ClusterOps.GetAllEntityInfosUnderRootInfo(rootInfo, guiManager);

                    foreach (IEntityInfo entity in entityInfos)
                    {
                        if (DeviceOps.CheckCameraSupportsSearchType(entity,
                            searchDataFlag) && !validClusterInfos.Contains(cluster))
                            validClusterInfos.Add(cluster);
                    }
                }
            }
            return validClusterInfos;
        }

        public static IEnumerable<IEntityInfo> GetAllEntityInfosUnderRootInfo(
            IRootInfo rootInfo,
            IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;
            // This is an iterator, so nothing runs until the caller enumerates, including the
            // guiManager fallback.
            foreach (var entityInfo in guiManager.SystemCatalog.GetEntities(rootInfo.Id))
                yield return entityInfo;
        }

        public static IEnumerable<IEntityInfo> GetAllEntityInfosUnderCluster(
            ClusterGid clusterGid,
            IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;
            // The cluster is looked up only to read its Id back, so clusterGid must resolve to a
            // catalog cluster. Because this is an iterator, a missing cluster surfaces only when
            // the result is enumerated.
            var cluster = guiManager.SystemCatalog.GetCluster(clusterGid);
            var rootInfos = ClusterOps.GetAllRootInfosUnderCluster(cluster.Id, guiManager);
            foreach (var rootInfo in rootInfos)
            {
                var entityInfos = ClusterOps.GetAllEntityInfosUnderRootInfo(
                    rootInfo, guiManager);
                foreach (var entityInfo in entityInfos)
                    yield return entityInfo;
            }
        }

        /// <summary>
        /// Get all entity infos of the authenticated clusters.
        /// </summary>
        /// <param name="systemCatalog"></param>
        /// <returns></returns>
        public static IEnumerable<IEntityInfo> GetAllEntityInfosForAuthenticatedClusters(
            ISystemCatalog systemCatalog = null)
        {
            if (systemCatalog == null)
                systemCatalog = GuiManager.Instance.SystemCatalog;
            // Both the cluster list and the entities are copied into lists, so the caller gets a
            // snapshot taken during the call rather than a lazy sequence.
            var clusterInfos = systemCatalog.GetAuthenticatedClusters().ToList();
            var entityInfos = new List<IEntityInfo>();
            foreach (var clusterInfo in clusterInfos)
                entityInfos.AddRange(ClusterOps.GetAllEntityInfosUnderCluster(clusterInfo.Id));
            return entityInfos;
        }

        public static IEnumerable<IRootInfo> GetAllRootInfosUnderCluster(
            ClusterGid clusterGid,
            IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;
            // Chains cluster to servers to roots. clusterGid must resolve to a catalog cluster,
            // and the check happens on first enumeration.
            var cluster = guiManager.SystemCatalog.GetCluster(clusterGid);
            var serverInfos = guiManager.SystemCatalog.GetServers(cluster.Id);
            foreach (var serverInfo in serverInfos)
            {
                var rootInfos = guiManager.SystemCatalog.GetRoots(serverInfo.Id);
                foreach (var rootInfo in rootInfos)
                    yield return rootInfo;
            }
        }

        public static IEnumerable<IRootInfo> GetAllRootInfosUnderServer(
            ServerGid serverGid,
            IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;
            // serverGid must resolve to a catalog server; the lookup runs on first enumeration.
            var server = guiManager.SystemCatalog.GetServer(serverGid);
            var rootInfos = guiManager.SystemCatalog.GetRoots(server.Id);
            foreach (var rootInfo in rootInfos)
                yield return rootInfo;
        }

        /// <summary>
        /// Overload without a manager argument; it passes the singleton explicitly.
        /// </summary>
        public static IEnumerable<DeviceGid> GetAllCamerasUnderCluster(ClusterGid clusterGid)
        {
            return GetAllCamerasUnderCluster(clusterGid, GuiManager.Instance);
        }

        public static IEnumerable<DeviceGid> GetAllCamerasUnderCluster(
            ClusterGid clusterGid,
            IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;
            // Camera ids are the ids of IpDevice entities. The chain is lazy and re-walks the
            // catalog each time it is enumerated.
            return GetAllEntityInfosUnderCluster(clusterGid, guiManager).
                Where(x => x.EntityType == EntityInfoType.IpDevice).
                Select(x => x.Id);
        }

        public static IEnumerable<DeviceGid> GetAllCamerasForAuthenticatedClusters(
            IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;
            // The camera ids are gathered into a list, so the result is a snapshot taken during
            // the call.
            var clusterInfos = GuiManager.Instance.SystemCatalog.GetAuthenticatedClusters().ToList();
            var cameraInfos = new List<DeviceGid>();
            foreach (var clusterInfo in clusterInfos)
                cameraInfos.AddRange(ClusterOps.GetAllCamerasUnderCluster(clusterInfo.Id));
            return cameraInfos;
        }

        #region AccessControlEntities

        public static IEnumerable<IAccessControlEntityStatus> GetAllAccessControlEntityStatusesUnderCluster(
            ClusterGid clusterGid, IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;

            // Access-control roots are fetched directly by cluster id, not through the cluster's
            // servers as video roots are.
            var roots = guiManager.SystemCatalog.GetAccessControlRootStatuses(clusterGid);
            foreach (var root in roots)
            {
                var entities = guiManager.SystemCatalog.GetAccessControlEntityStatuses(root.Id);
                foreach (var entity in entities)
                    yield return entity;
            }
        }

        public static IEnumerable<AccessControlGid> GetAllDoorsUnderCluster(
            ClusterGid clusterGid, IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;

            // Keeps only entities of type AccessControlDoor and projects them to their ids.
            return ClusterOps.GetAllAccessControlEntityStatusesUnderCluster(clusterGid)
                .Where(entity => entity.EntityType == AccessControlEntityStatusType.AccessControlDoor)
                .Select(entity => entity.Id);
        }

        #endregion // AccessControlEntities

        #region Cloud Status

        /// <summary>
        /// Checks if a site supports the cloud APIs
        /// </summary>
        /// <param name="clusterGid">The cluster to check the cloud status on.</param>
        /// <returns>True if the cluster supports the cloud and false otherwise.</returns>
        public static bool IsCloudClaimingSupported(
            this ClusterGid clusterGid, IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;

            // The forced-claimed config item in GetSiteCloudStatus yields Claimed, so this also
            // returns true whenever that item is set.
            CloudStatus status = GetSiteCloudStatus(clusterGid, guiManager);
            // Every status other than these two counts as supported, including HostUnavailable and
            // RALVIBEX710Needed.
            return status != CloudStatus.Error && status != CloudStatus.SiteDoesNotSupportCloudService;
        }

        /// <summary>
        /// Returns the cloud claiming capabilities the site supports
        /// </summary>
        /// <param name="clusterGid">The cluster to check cloud claiming capabilities on.</param>
        /// <returns>A flag enum of the cloud capabilities supported by the site.</returns>
        public static CloudCapabilities GetSiteCloudClaimingCapabilities(
            this ClusterGid clusterGid, IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;

            // A site with no server holding ClaimAsCloudRelayTunnel supports no claiming
            // capabilities.
            bool hasSmc = guiManager.SystemCatalog.GetServers(clusterGid)
                .Any(server => guiManager.HasServerCap(ServerCap.ClaimAsCloudRelayTunnel, server));

            if (!hasSmc)
                return CloudCapabilities.None;

            // The first cloud info with non-zero capabilities wins, so when several qualify the
            // order returned by GetCloudInfos decides.
            var cloudInfo = guiManager.SystemCatalog.GetCloudInfos(clusterGid)
                .Where(info => info.Capabilities != 0)
                .FirstOrDefault();

            return cloudInfo != null ? cloudInfo.Capabilities : CloudCapabilities.None;
        }

        public static CloudStatus GetSiteCloudStatus(
            this ClusterGid clusterGid, IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;

            // This override returns Claimed before any catalog read. It reads the singleton's
            // config manager even when a guiManager is passed.
            if (GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.ForceGalrarelBlueClaimed))
                return CloudStatus.Claimed;

            var servers = guiManager.SystemCatalog.GetServers(clusterGid);
            bool hasSmc = servers.Any(server =>
                guiManager.HasServerCap(ServerCap.ClaimAsCloudRelayTunnel, server));

            if (!hasSmc)
                return CloudStatus.HostUnavailable;

            // Cloud infos are paired with servers by id, so an info whose id matches no server
            // drops out. Infos for servers flagged IsNotPresent are skipped, and the first
            // remaining cloud talker supplies the status. Example: S1 not present with a talker
            // info and S2 present with a non-talker info gives no match, and the fallback below
            // runs.
            var cloudInfo = guiManager.SystemCatalog.GetCloudInfos(clusterGid)
                .Join(servers,
                    cloudInfo => cloudInfo.Id,
                    server => server.Id,
                    (cloudInfo, server) => new { cloudInfo, server })
                .Where(a => !a.server.IsNotPresent)
                .Select(a => new { info = a.cloudInfo })
                .Where(info => info.info.IsCloudTalker)
                .FirstOrDefault();

            if (cloudInfo == null)
            {
                // With no usable cloud talker, the status is RALVIBEX710Needed if no server reaches
                // 7.10.0.0.0, and Error otherwise.
                var minRALVIBEXVersion = new Version(7, 10, 0, 0, 0);
                // servers has at least one entry here because hasSmc passed, so this Any is
                // evaluated over real servers.
                if (!servers.Any(server => server.Version.CompareTo(minRALVIBEXVersion) >= 0))
                    return CloudStatus.RALVIBEX710Needed;
                return CloudStatus.Error;
            }

            return cloudInfo.info.Status;
        }

        #endregion // Cloud Status

        /// <summary>
        /// Return all authenticated clusters that support identity search
        /// </summary>
        /// <returns>A list of clusters that support identity search.</returns>
        public static IEnumerable<ClusterInfo> GetAllAuthenticatedClustersSupportingIdentitySearch(
            IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;

            var catalog = guiManager.SystemCatalog;
            var clusters = catalog.GetAuthenticatedClusters().ToList();
            var validClusters = new List<ClusterInfo>();

            foreach (var cluster in clusters)
            {
                // Only connected access-control roots are considered for the door check.
                var validRootIds = catalog.GetAccessControlRootStatuses(cluster.Id)
                    .Where(root => root.IsConnected)
                    .ToList();

                // Becomes true as soon as a single connected root both grants
                // LocalAccessDoorAccess and has at least one door; the loop breaks at that root.
                bool allAlfVersiosValid = false;
                foreach (var root in validRootIds)
                {
                    bool alfVersionValid = guiManager.PermissionsManager.IsAllowed(
                        Privilege.LocalAccessDoorAccess, root.Id);

                    bool hasValidDoor = catalog.GetAccessControlEntityStatuses(root.Id)
                        .Any(entity => entity.EntityType.Equals(
                            AccessControlEntityStatusType.AccessControlDoor));

                    if (alfVersionValid && hasValidDoor)
                    {
                        allAlfVersiosValid = true;
                        break;
                    }
                }

                // Login access control is checked per cluster, independently of the root checks
                // above.
                bool isLogin = guiManager.AccessControlManager.IsLoginAccessControl(cluster.Id);

                // HasFlag needs the RalvibexEvents bit on one server; other servers may lack it.
                bool supportsIdentityGeneral = catalog.GetServers(cluster.Id).Any(server =>
                    server.AccessControlCaps.HasFlag(AccessControlCaps.RalvibexEvents));

                // A cluster is kept only when all three conditions hold. The RalvibexEvents cap is
                // needed on at least one server, not on all of them.
                if (allAlfVersiosValid && isLogin && supportsIdentityGeneral)
                    validClusters.Add(cluster);
            }
            return validClusters;
        }

        public static IEnumerable<IServerInfo> GetAllAuthenticatedServersSupportingAppearanceSearch(IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;

            var systemCatalog = guiManager.SystemCatalog;
            // Flattens the servers of all authenticated clusters. The || short-circuits, so the
            // face-search walk runs only for servers without standard appearance search. The
            // result is lazy and repeats the walks on every enumeration.
            return systemCatalog.GetAuthenticatedClusters().SelectMany(
                cluster => systemCatalog.GetServers(cluster.Id)).Where(
                server => ClusterOps.CheckServerSupportsSearchDataFlag(server.Id, AppearanceDataTypeFlags.StandardAppearanceSearch) ||
                    ClusterOps.CheckServerSupportsSearchDataFlag(server.Id, AppearanceDataTypeFlags.FaceSearch));
        }

        public static bool CanAnyAuthenticatedClustersSupportIdentitySearch(IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;

            // True when at least one authenticated cluster passes all three identity-search
            // conditions.
            return ClusterOps.GetAllAuthenticatedClustersSupportingIdentitySearch(guiManager).Any();
        }

        /// <summary>
        /// Get a list of Authenticated servers that support Appearance search and who's major and minor matches the input version
        /// </summary>
        /// <returns>Servers matching the input version that support Appearance Search</returns>
        public static IEnumerable<IServerInfo> GetAllAuthenticatedServersSupportingAppearanceSearchMatchingVersion(Version version, IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;
            // A null version yields an empty sequence instead of throwing on version.Major.
            if (version == null)
                return Enumerable.Empty<IServerInfo>();
            // Only Major and Minor are compared; for example, a version of 7.10 matches servers
            // whose versions begin 7.10, whatever their later parts.
            return ClusterOps.GetAllAuthenticatedServersSupportingAppearanceSearch(guiManager).Where(
                server => server.Version.Major == version.Major && server.Version.Minor == version.Minor);
        }

        public static bool IsGeneralIdentitySearchAllowed(IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;
            var authenticatedClusters = guiManager.SystemCatalog.GetAuthenticatedClusters();
            // With no authenticated clusters the global LocalAccessAccessEvents privilege decides.
            // Otherwise one permitting cluster is enough.
            if (!authenticatedClusters.Any())  // Non-CAC site
                return guiManager.PermissionsManager.IsAllowed(Privilege.LocalAccessAccessEvents);
            return authenticatedClusters.Any(cluster => IsGeneralIdentitySearchAllowed_(cluster.Id, null));
        }

        public static bool AreAllServersSameVersion(ClusterInfo clusterInfo, IServerInfo serverInfo)
        {
            // All over an empty server list is true, so a cluster with no servers counts as
            // matching.
            var serverInfos = GuiManager.Instance.SystemCatalog.GetServers(clusterInfo.Id);
            // Check for major and minor version similarity
            return serverInfos.All(s => s.Version.Major == serverInfo.Version.Major &&
                s.Version.Minor == serverInfo.Version.Minor);
        }

        public static bool IsClusterInfoValid(ClusterInfo clusterInfo)
        {
            // Valid means non-null, authenticated and available; any one failing gives false.
            if (clusterInfo == null || !clusterInfo.IsAuthenticated || !clusterInfo.IsAvailable)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static HashSet<string> GetKnownCertificatesFromUuid(string clusterUuid)
        {
            // The store is opened read-only in the current user's location, so this method only
            // reads certificates.
            X509Store store = new X509Store(ClusterOps.GalrarelSiteCertStoreName, System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);

            HashSet<String> certificates = new HashSet<String>();

            foreach (X509Certificate2 certificate in store.Certificates)
            {
                // Names shorter than a GUID are skipped so that the Substring call below cannot
                // throw.
                if (certificate.FriendlyName.Length < ClusterOps.CertFriendlyNameGuidLength)
                {
                    continue;
                }

                // The string != operator compares ordinally and case-sensitively, so clusterUuid
                // must match the casing stored in the friendly name.
                if (certificate.FriendlyName.Substring(0, ClusterOps.CertFriendlyNameGuidLength) != clusterUuid)
                {
                    continue;
                }

                byte[] hash;
                using (System.Security.Cryptography.SHA256Cng sha256 = new System.Security.Cryptography.SHA256Cng())
                {
                    // The fingerprint is SHA-256 over the certificate's raw encoded bytes.
                    hash = sha256.ComputeHash(certificate.RawData);
                }
                // BitConverter.ToString gives hyphen-separated uppercase pairs. Removing the
                // hyphens and lowering yields 64 lowercase hex characters; for example, bytes 0xAB
                // 0x01 become "AB-01", then "ab01".
                string hashString = BitConverter.ToString(hash).Replace("-", string.Empty).ToLower();

                // The HashSet keeps one entry when the same certificate is stored more than once.
                certificates.Add(hashString);
            }

            return certificates;
        }

        private static bool IsGeneralIdentitySearchAllowed_(ClusterGid clusterId, IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
                guiManager = GuiManager.Instance;
            // A cluster with no server advertising RalvibexAccessControlEventInformation is
            // allowed outright, including a cluster with no servers. Otherwise the cluster-scoped
            // privilege decides.
            if (!guiManager.SystemCatalog.GetServers(clusterId).Any(s => s.Caps[ServerCap.RalvibexAccessControlEventInformation]))
                return true;
            return guiManager.PermissionsManager.IsAllowed(Privilege.LocalAccessAccessEvents, clusterId);
        }

        private static bool IsSiteCapsCompatible_(
            IServerInfo joiningServerInfo,
            ClusterInfo clusterInfo)
        {
            // Each restricted cap must have the same value on the joining server as on every
            // server of the cluster. Example: the joining server has the cap, the cluster has one
            // server with it and one without, result false. A cluster with no servers passes.
            return k_restrictedServerCaps.All(cap =>
                GuiManager.Instance.SystemCatalog.GetServers(clusterInfo.Id)
                .All(s => joiningServerInfo.Caps[cap] == s.Caps[cap]));
        }

        private static bool HasExternalAnalyticsCaps_(ClusterGid clusterId, ISystemCatalog catalog, ExternalAnalyticsCaps caps)
        {
            // HasFlag needs every bit of caps set on the same server, so for a combined value one
            // server must carry all of the requested bits.
            return catalog.GetServers(clusterId).Any(server => server.ExternalAnalyticsCaps.HasFlag(caps));
        }

        public static bool IsJoinParentPermitted(
            ClusterInfo child,
            ClusterInfo parent)
        {
            // Checks run in order and the first failure returns false: matching cap families,
            // ManageSites on the parent, child-site support on every server of both sites, an
            // authenticated parent, distinct ids, and the hierarchy rules below.
            if (child == null || parent == null)
                return false;

            // Check that both the parent and child families support restricted caps
            if (!ClusterOps.TestFamilyServerCapCompat_(
                child, parent, ServerCap.AppearanceSearchMetadataFamily))
                return false;
            if (!ClusterOps.TestFamilyServerCapCompat_(child, parent, ServerCap.IdentityGeneralSearchEncrypted))
                return false;

            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManageSites, parent.Id))
                return false;

            // Any over an empty server list is false, so a site with no servers passes this test.
            if (GuiManager.Instance.SystemCatalog.GetServers(parent.Id).Any(s => !s.Caps[ServerCap.ChildSitesSupported]))
                return false;

            if (GuiManager.Instance.SystemCatalog.GetServers(child.Id).Any(s => !s.Caps[ServerCap.ChildSitesSupported]))
                return false;

            if (!parent.IsAuthenticated)
                return false;

            if (parent.Id == child.Id)
                return false;

            // The hierarchy stays one level deep: the child may have neither a parent nor
            // children, and the parent must be top-level. A parent that already has other children
            // is allowed.
            if (child.ParentId != ClusterGid.Null)
                return false;

            if (child.ChildIds != null && child.ChildIds.Any())
                return false;

            if (parent.ParentId != ClusterGid.Null)
                return false;

            // IsCompatible for two clusters returns true, so reaching this line means the join is
            // permitted.
            return IsCompatible(child, parent);
        }

        // Either every server of both sites has the cap, or none of them has it.
        private static bool TestFamilyServerCapCompat_(
            ClusterInfo child,
            ClusterInfo parent,
            ServerCap cap)
        {
            var childGlobal = GuiManager.Instance.SystemCatalog.GetServers(child.Id);
            var parentGlobal = GuiManager.Instance.SystemCatalog.GetServers(parent.Id);

            var totalGlobal = childGlobal.Concat(parentGlobal);
            // Example: child servers both have the cap and the parent server lacks it, which is
            // mixed, so false. If neither site has servers, All is true, so the result is true.
            return totalGlobal.All(s => s.Caps[cap]) || !totalGlobal.Any(s => s.Caps[cap]);
        }

        private static IEnumerable<ClusterInfo> GetClustersWithPermission_(
            IEnumerable<ClusterInfo> clusters,
            Privilege privilege,
            IPermissionsManager permissionsManager = null)
        {
            if (permissionsManager == null)
                permissionsManager = GuiManager.Instance.PermissionsManager;
            // The result is built eagerly into a list, so IsAllowed runs once per cluster during
            // this call. Repeated enumeration does not re-check permissions, and each chained call
            // in GetAllAuthenticatedClustersSupportingPrivileges produces a new list.
            var clustersWithPermission = new List<ClusterInfo>();
            foreach (var cluster in clusters)
            {
                if (permissionsManager.IsAllowed(privilege, cluster.Id))
                    clustersWithPermission.Add(cluster);
            }

            return clustersWithPermission;
        }
    }
}
