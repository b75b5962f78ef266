/*
 * Keeps the client's catalog of clusters, servers, cloud entries, login sessions, roots, entities,
 * saved views, maps, data stores, links, backups, alarms, web links, text sources and
 * access-control statuses, each in its own store keyed by its id. The constructor pairs most
 * stores with secondary indexes built from the static key selectors at the end, so one item can be
 * found by its own id and also by its cluster, server, device, data store or link end. Public
 * members pass straight through: lookups read a store or an index, whole-list events add handlers
 * to a store's AddRemove or UpdateRemove list, and per-key change maps are handed out as the
 * DelegateMap of a store or index. Dispose(true) runs the native release through the remover first
 * and disposes the remover afterwards.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    public partial class SystemCatalog : ISystemCatalog, IDisposable
    {
        /// <summary>
        /// Built first in the constructor and kept until Dispose: its GetRef result is passed to
        /// Module1.bkkq in ReleaseNativeResources, and only after that call is the remover itself
        /// disposed.
        /// </summary>
        readonly EagleClr.NativeResourceRemover m_fnRemover;

       readonly ClusterInfoStore m_clusterInfos;
       /// <summary>
       /// Keyed by a bool taken from ClusterAuthenticated_, so each cluster is filed under true or
       /// false; GetAuthenticatedClusters and AuthenticatedClustersChanged both read this index.
       /// </summary>
       readonly ClusterInfoStore.ClusterFlagIndex m_clusterAuthenticationIndex;

       readonly ServerInfoStore m_serverInfos;
       /// <summary>
       /// Files servers under the cluster id derived from each server's own id, which backs
       /// GetServers, GetFirstConnectedServer and ClusteredServerInfoListChanged.
       /// </summary>
       readonly ServerInfoStore.ServerClusterIndex m_clusterServerIndex;

       readonly CloudInfoStore m_cloudInfos;
       /// <summary>
       /// Cloud entries are stored by ServerGid (see GetCloudInfo) but listed here under the
       /// cluster taken from that id.
       /// </summary>
       readonly CloudInfoStore.CloudInfoClusterIndex m_clusterCloudIndex;

       readonly LoginSessionStore m_loginSessionInfos;
       /// <summary>
       /// Login sessions grouped by the cluster embedded in each session id, read by
       /// GetLoginSessions and LoginSessionInfoListChanged.
       /// </summary>
       readonly LoginSessionStore.LoginSessionClusterIndex m_clusterLoginIndex;

       readonly RootInfoStore m_rootInfos;
       /// <summary>
       /// Roots carry two indexes: this one by server, the next by universal device, both derived
       /// from the root's DeviceGid.
       /// </summary>
       readonly RootInfoStore.ServerIndex m_serverRootIndex;
       readonly RootInfoStore.DeviceIndex m_universalDeviceRootIndex;

       readonly EntityStore m_entityInfos;
       /// <summary>
       /// Entities are filed under their root device id and, through the next index, under their
       /// data store, so the same entity appears in both groupings.
       /// </summary>
       readonly EntityStore.DeviceIndex m_rootEntityIndex;
       readonly EntityStore.DataStoreIndex m_dataStoreEntityIndex;

       readonly SavedViewStore m_savedViews;
       /// <summary>
       /// Read by both GetSavedViews and GetClusterSavedViews, which therefore return the same
       /// sequence for the same cluster.
       /// </summary>
       readonly SavedViewStore.ClusterIndex m_clusterSavedViewIndex;

       readonly MapInfoStore m_maps;
       readonly MapInfoStore.ClusterMapIndex m_clusterMapIndex;

       /// <summary>
       /// Has no secondary index, so data stores are reachable only by id or through the whole
       /// DataStores list.
       /// </summary>
       readonly DataStoreInfoStore m_dataStoreInfos;

       readonly LinkCache m_links;
       /// <summary>
       /// Source and target indexes share the LinkKeyIndex type and differ only in the selector
       /// passed to them, so the key carries the link type as well as the endpoint.
       /// </summary>
       readonly LinkCache.LinkKeyIndex m_linkSourceIndex;
       readonly LinkCache.LinkKeyIndex m_linkTargetIndex;
       /// <summary>
       /// Groups links by the cluster of their source endpoint; LinksChanged hands out this index's
       /// map.
       /// </summary>
       readonly LinkCache.ClusterIndex m_linksIndex;

       /// <summary>
       /// Like the data store store, backups have no index and are reached only by id or as a whole
       /// list.
       /// </summary>
       readonly BackupCache m_backupInfos;

       readonly AlarmInfoStore m_alarms;
       readonly AlarmInfoStore.AlarmClusterIndex m_clusterAlarmIndex;

       readonly WebLinkInfoStore m_webLinks;
       readonly WebLinkInfoStore.WebLinkClusterIndex m_clusterWebLinkIndex;

       readonly TextSourceInfoStore m_textSources;
       readonly TextSourceInfoStore.ClusterIndex m_clusterTextSourceIndex;
       /// <summary>
       /// Text sources are grouped twice, by cluster and by data store, both derived from the text
       /// source id.
       /// </summary>
       readonly TextSourceInfoStore.DataStoreIndex m_dataStoreTextSourceIndex;

       readonly AccessControlRootStatusStore m_accessControlRootStatuses;
       /// <summary>
       /// Access-control root statuses are listed per cluster; single lookups go through
       /// GetAccessControlRootStatus, which first reduces any id to its root.
       /// </summary>
       readonly AccessControlRootStatusStore.ClusterAccessControlIndex m_clusterAccessControlRootStatusIndex;

       readonly AccessControlEntityStore m_accessControlEntityStatuses;
       /// <summary>
       /// Entity statuses are grouped under the access-control root id derived from each entity id,
       /// the same reduction GetAccessControlRootStatus applies.
       /// </summary>
       readonly AccessControlEntityStore.ValueIndex m_accessControlRootEntityIndex;

        /// <summary>
        /// Empty stores, each with the indexes its lookups and per-key events read; the engine
        /// fills them as the sites report their objects.
        /// </summary>
        public unsafe SystemCatalog()
        {
            // The remover is created with a null argument; its reference is only used later, when
            // ReleaseNativeResources runs during Dispose(true).
            m_fnRemover = new EagleClr.NativeResourceRemover(null);

            m_clusterInfos = new ClusterInfoStore();
            // Each index is built from one of the static selectors below, then registered on its
            // store with AddIndex; the pattern repeats for every indexed store in this
            // constructor.
            m_clusterAuthenticationIndex = new ClusterInfoStore.ClusterFlagIndex(ClusterAuthenticated_);
            // All indexes are registered here, before the constructor returns, so each one is
            // attached to its store before any item can be put into that store.
            m_clusterInfos.AddIndex(m_clusterAuthenticationIndex);

            m_serverInfos = new ServerInfoStore();
            m_clusterServerIndex = new ServerInfoStore.ServerClusterIndex(ServerToClusterId_);
            m_serverInfos.AddIndex(m_clusterServerIndex);

            m_cloudInfos = new CloudInfoStore();
            m_clusterCloudIndex = new CloudInfoStore.CloudInfoClusterIndex(CloudToClusterId_);
            m_cloudInfos.AddIndex(m_clusterCloudIndex);

            m_loginSessionInfos = new LoginSessionStore();
            m_clusterLoginIndex = new LoginSessionStore.LoginSessionClusterIndex(LoginSessionToClusterId_);
            m_loginSessionInfos.AddIndex(m_clusterLoginIndex);

            m_rootInfos = new RootInfoStore();
            m_serverRootIndex = new RootInfoStore.ServerIndex(RootToServerId_);
            // Two indexes over the same root store: one keyed by ServerGid, one by the universal
            // DeviceGid, each derived from the root's own id.
            m_universalDeviceRootIndex = new RootInfoStore.DeviceIndex(RootToUniversalDeviceId_);
            m_rootInfos.AddIndex(m_serverRootIndex);
            m_rootInfos.AddIndex(m_universalDeviceRootIndex);

            m_entityInfos = new EntityStore();
            m_rootEntityIndex = new EntityStore.DeviceIndex(EntityToRootDeviceId_);
            // The entity store gets its device and data-store indexes in this order; each is added
            // separately, so an entity is reachable through both.
            m_dataStoreEntityIndex = new EntityStore.DataStoreIndex(EntityToDataStoreId_);
            m_entityInfos.AddIndex(m_rootEntityIndex);
            m_entityInfos.AddIndex(m_dataStoreEntityIndex);

            m_savedViews = new SavedViewStore();
            m_clusterSavedViewIndex = new SavedViewStore.ClusterIndex(SavedViewToClusterId_);
            m_savedViews.AddIndex(m_clusterSavedViewIndex);

            m_maps = new MapInfoStore();
            m_clusterMapIndex = new MapInfoStore.ClusterMapIndex(MapToClusterId_);
            m_maps.AddIndex(m_clusterMapIndex);

            m_dataStoreInfos = new DataStoreInfoStore();

            m_links = new LinkCache();
            // The source and target selectors build a LinkKey from the endpoint plus link.Type, so
            // a link of type A and one of type B from the same source are filed under two
            // different keys.
            m_linkSourceIndex = new LinkCache.LinkKeyIndex(LinkToLinkSource_);
            m_linkTargetIndex = new LinkCache.LinkKeyIndex(LinkToLinkTarget_);
            // The cluster is taken from the link's source only, so a link whose target lies in
            // another cluster is still listed under the source's cluster.
            m_linksIndex = new LinkCache.ClusterIndex(LinkToClusterId_);
            m_links.AddIndex(m_linkSourceIndex);
            m_links.AddIndex(m_linkTargetIndex);
            m_links.AddIndex(m_linksIndex);

            m_backupInfos = new BackupCache();

            m_alarms = new AlarmInfoStore();
            m_clusterAlarmIndex = new AlarmInfoStore.AlarmClusterIndex(AlarmToClusterId_);
            m_alarms.AddIndex(m_clusterAlarmIndex);

            m_webLinks = new WebLinkInfoStore();
            m_clusterWebLinkIndex = new WebLinkInfoStore.WebLinkClusterIndex(WebLinkToClusterId_);
            m_webLinks.AddIndex(m_clusterWebLinkIndex);

            m_textSources = new TextSourceInfoStore();
            m_clusterTextSourceIndex = new TextSourceInfoStore.ClusterIndex(TextSourceToClusterId_);
            // The second text-source index keys by data store, read by
            // GetTextSources(DataStoreGid) and DataStoreTextSourcesChanged.
            m_dataStoreTextSourceIndex = new TextSourceInfoStore.DataStoreIndex(TextSourceToDataStoreId_);
            m_textSources.AddIndex(m_clusterTextSourceIndex);
            m_textSources.AddIndex(m_dataStoreTextSourceIndex);

            m_accessControlRootStatuses = new AccessControlRootStatusStore();
            m_clusterAccessControlRootStatusIndex = new AccessControlRootStatusStore.ClusterAccessControlIndex(AccessControlRootToClusterId_);
            m_accessControlRootStatuses.AddIndex(m_clusterAccessControlRootStatusIndex);

            m_accessControlEntityStatuses = new AccessControlEntityStore();
            // ValueIndex here keys each entity status by its root AccessControlGid, read by
            // GetAccessControlEntityStatuses and AccessControlEntityStatusListChanged.
            m_accessControlRootEntityIndex = new AccessControlEntityStore.ValueIndex(AccessControlEntityToRootId_);
            m_accessControlEntityStatuses.AddIndex(m_accessControlRootEntityIndex);
        }

       unsafe void ReleaseNativeResources()
       {
           // Called only from Dispose(true), inside the try, so the remover is still undisposed
           // when its GetRef result is passed to Module1.bkkq.
           global::Module1.bkkq(m_fnRemover.GetRef());
       }

        public virtual IEnumerable<ClusterInfo> Clusters
        {
            get
            {
                // Returns the store's item sequence directly rather than a copy taken here.
                return m_clusterInfos.Items;
            }
        }

        public virtual ClusterInfo GetCluster(ClusterGid clusterId)
        {
            // Returns whatever the store holds for this id; callers such as IsEntityPresent in
            // this class treat a null result from a store's Get as absent.
            return m_clusterInfos.Get(clusterId);
        }

        public virtual event ClusterInfoListHandler ClusterInfoListChanged
        {
            // Whole-list subscribers go to the store's AddRemove list, separate from the
            // per-cluster DelegateMap handed out by ClusterInfoChanged.
            add { m_clusterInfos.AddRemove.Add(value); }
            remove { m_clusterInfos.AddRemove.Remove(value); }
        }

        public virtual WeakDelegateMap<ClusterGid, ClusterInfoHandler, ClusterInfo> ClusterInfoChanged
        {
            get { return m_clusterInfos.DelegateMap; }
        }

        public virtual IEnumerable<ClusterInfo> GetAuthenticatedClusters(bool bAuthenticated)
        {
            // Passing true returns authenticated clusters and false the rest, because
            // ClusterAuthenticated_ is the key selector of this index.
            return m_clusterAuthenticationIndex.Get(bAuthenticated);
        }

        public virtual event ClusterInfoListHandler AuthenticatedClustersChanged
        {
            // Subscribes only to the true key, so these handlers are tied to the authenticated
            // bucket; clusters filed under false are not covered by this event. The += reads the
            // delegate stored under true, combines it with value and writes it back.
            add { m_clusterAuthenticationIndex.DelegateMap[true] += value; }
     
            // Removal mirrors add: it reads the delegate under true, removes value and writes the
            // result back.
            remove { m_clusterAuthenticationIndex.DelegateMap[true] -= value; }
        }

        public virtual IEnumerable<IServerInfo> Servers
        {
            get { return m_serverInfos.Items; }
        }

        public virtual IServerInfo GetServer(ServerGid serverId)
        {
            return m_serverInfos.Get(serverId);
        }

        public virtual IEnumerable<IServerInfo> GetServers(ClusterGid pId)
        {
            // Reads the server-by-cluster index, so the result holds only servers whose id maps to
            // this ClusterGid.
            return m_clusterServerIndex.Get(pId);
        }

        public virtual event ServerInfoListHandler ServerInfoListChanged
        {
            add { m_serverInfos.AddRemove.Add(value); }
            remove { m_serverInfos.AddRemove.Remove(value); }
        }

        public virtual WeakDelegateMap<ClusterGid, ServerInfoListHandler, IEnumerable<IServerInfo>, IEnumerable<ServerGid>> ClusteredServerInfoListChanged
        {
            get { return m_clusterServerIndex.DelegateMap; }
        }

        public virtual WeakDelegateMap<ServerGid, ServerInfoHandler, IServerInfo> ServerInfoChanged
        {
            get { return m_serverInfos.DelegateMap; }
        }

        public virtual IServerInfo GetFirstConnectedServer(ClusterGid pId)
        {
            // Walks the servers of the cluster in the order the index yields them and stops at the
            // first whose IsConnected is true.
            foreach (var serverinfo in GetServers(pId))
            {
                if (serverinfo.IsConnected)
                    return serverinfo;
            }

            // Reached when the cluster has no servers in the index or none of them is connected.
            return null;
        }

        public virtual IEnumerable<CloudInfo> CloudInfos
        {
            get { return m_cloudInfos.Items; }
        }

        public virtual IEnumerable<CloudInfo> GetCloudInfos(ClusterGid id)
        {
            return m_clusterCloudIndex.Get(id);
        }

        public virtual CloudInfo GetCloudInfo(ServerGid serverId)
        {
            // Cloud entries are keyed by ServerGid, so this looks up by server even though the
            // list methods group them by cluster.
            return m_cloudInfos.Get(serverId);
        }

        public virtual event CloudInfoListHandler CloudInfoListChanged
        {
            add { m_cloudInfos.AddRemove.Add(value); }
            remove { m_cloudInfos.AddRemove.Remove(value); }
        }

        public virtual WeakDelegateMap<ClusterGid, CloudInfoListHandler, IEnumerable<CloudInfo>, IEnumerable<ServerGid>> ClusteredCloudInfoListChanged
        {
            get { return m_clusterCloudIndex.DelegateMap; }
        }

        public virtual WeakDelegateMap<ServerGid, CloudInfoHandler, CloudInfo> CloudInfoChanged
        {
            get { return m_cloudInfos.DelegateMap; }
        }

        public virtual IEnumerable<DataStoreInfo> DataStores
        {
            get { return m_dataStoreInfos.Items; }
        }

        public virtual DataStoreInfo GetDataStore(DataStoreGid dataStoreId)
        {
            return m_dataStoreInfos.Get(dataStoreId);
        }

        public virtual event DataStoreInfoListHandler DataStoreInfoListChanged
        {
            add { m_dataStoreInfos.AddRemove.Add(value); }
            remove { m_dataStoreInfos.AddRemove.Remove(value); }
        }

        public virtual WeakDelegateMap<DataStoreGid, DataStoreInfoHandler, DataStoreInfo> DataStoreInfoChanged
        {
            get { return m_dataStoreInfos.DelegateMap; }
        }

        public virtual IEnumerable<IEntityInfo> GetEntities(DeviceGid pId)
        {
            // Reads the entities filed under a root device id, matching the key
            // EntityToRootDeviceId_ produces.
            return m_rootEntityIndex.Get(pId);
        }

        public virtual IEnumerable<IEntityInfo> GetEntities(DataStoreGid dataStoreId)
        {
            return m_dataStoreEntityIndex.Get(dataStoreId);
        }

        public virtual WeakDelegateMap<DataStoreGid, EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>> DataStoreEntitiesChanged
        {
            get { return m_dataStoreEntityIndex.DelegateMap; }
        }

        public virtual IEnumerable<IRootInfo> Roots
        {
            get { return m_rootInfos.Items; }
        }

        public virtual IEnumerable<IRootInfo> GetRoots(DeviceGid universalDeviceGid)
        {
            // Roots filed under the universal device id from RootToUniversalDeviceId_, as opposed
            // to the server grouping of GetRoots(ServerGid).
            return m_universalDeviceRootIndex.Get(universalDeviceGid);
        }

        public virtual IEnumerable<IRootInfo> GetRoots(ServerGid pId)
        {
            return m_serverRootIndex.Get(pId);
        }

        public virtual IRootInfo GetRoot(DeviceGid deviceId)
        {
            // Any device id is reduced to its root first, so asking for an entity's DeviceGid
            // returns the root that entity belongs to; a root id is used unchanged.
            DeviceGid rootDeviceId = deviceId.IsRoot 
                ? deviceId
                : deviceId.ToRootDeviceGid;

            // The root store is keyed by root device ids only, which is why the reduction above
            // happens before the lookup.
            return m_rootInfos.Get(rootDeviceId);
        }

        public virtual WeakDelegateMap<ServerGid, RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>> RootInfoListChanged
        {
            // Despite its name this map is the server index's map, keyed by ServerGid;
            // UniversalRootInfoListChanged below is the device-keyed one.
            get { return m_serverRootIndex.DelegateMap; }
        }

        public virtual WeakDelegateMap<DeviceGid, RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>> UniversalRootInfoListChanged
        {
            get { return m_universalDeviceRootIndex.DelegateMap; }
        }

        public virtual WeakDelegateMap<DeviceGid, RootInfoHandler, IRootInfo> RootInfoChanged
        {
            get { return m_rootInfos.DelegateMap; }
        }

        public virtual IEnumerable<IEntityInfo> Entities
        {
            get
            {
                return m_entityInfos.Items;
            }
        }

        public virtual IEntityInfo GetEntity(DeviceGid entityId)
        {
            return m_entityInfos.Get(entityId);
        }

        public virtual bool IsEntityPresent(DeviceGid entityId)
        {
            // Presence is judged solely by GetEntity returning non-null, so an overriding
            // GetEntity changes this result as well.
            return GetEntity(entityId) != null;
        }

        public virtual event EntityInfoListHandler EntitiesChanged
        {
            add { m_entityInfos.AddRemove.Add(value); }
            remove { m_entityInfos.AddRemove.Remove(value); }
        }

        public virtual WeakDelegateMap<DeviceGid, EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>> EntityInfoListChanged
        {
            // Keyed by root device id, from the entity index built with EntityToRootDeviceId_.
            get { return m_rootEntityIndex.DelegateMap; }
        }

        public virtual WeakDelegateMap<DeviceGid, EntityInfoHandler, IEntityInfo> EntityInfoChanged
        {
            get { return m_entityInfos.DelegateMap; }
        }

        public virtual IEnumerable<LoginSessionInfo> LoginSessions
        {
            get { return m_loginSessionInfos.Items; }
        }

        public virtual LoginSessionInfo GetLoginSession(LoginSessionGid sessionId)
        {
            return m_loginSessionInfos.Get(sessionId);
        }

        public virtual IEnumerable<LoginSessionInfo> GetLoginSessions(ClusterGid id)
        {
            return m_clusterLoginIndex.Get(id);
        }

        public virtual bool IsClientTypeInSessionIds(IEnumerable<LoginSessionGid> loginSessions, ClientType clientType)
        {
            // Each id is looked up in the session store; ids with no stored session are skipped
            // rather than treated as a mismatch.
            foreach (var session in loginSessions)
            {
                var info = m_loginSessionInfos.Get(session);
                // Returns on the first session whose client type matches; later ids are not looked
                // up.
                if (info != null && info.TypeOfClient == clientType)
                    return true;
            }
            // Also the result for an empty sequence of session ids.
            return false;
        }

        public virtual WeakDelegateMap<ClusterGid, LoginSessionInfoListHandler, IEnumerable<LoginSessionInfo>, IEnumerable<LoginSessionGid>> LoginSessionInfoListChanged
        {
            get { return m_clusterLoginIndex.DelegateMap; }
        }

        public virtual WeakDelegateMap<LoginSessionGid, LoginSessionInfoHandler, LoginSessionInfo> LoginSessionInfoChanged
        {
            get { return m_loginSessionInfos.DelegateMap; }
        }

        public virtual IEnumerable<TextSourceInfo> TextSources
        {
            get { return m_textSources.Items; }
        }

        public virtual TextSourceInfo GetTextSource(TextSourceGid textSourceId)
        {
            return m_textSources.Get(textSourceId);
        }

        public virtual IEnumerable<TextSourceInfo> GetTextSources(DataStoreGid dataStore)
        {
            // Reads the data-store index, whose key comes from TextSourceToDataStoreId_.
            return m_dataStoreTextSourceIndex.Get(dataStore);
        }

        public virtual IEnumerable<TextSourceInfo> GetTextSources(ClusterGid cluster)
        {
            return m_clusterTextSourceIndex.Get(cluster);
        }

        public virtual WeakDelegateMap<ClusterGid, TextSourceInfoListHandler, IEnumerable<TextSourceInfo>, IEnumerable<TextSourceGid>> TextSourceInfoListChanged
        {
            get { return m_clusterTextSourceIndex.DelegateMap; }
        }

        public virtual WeakDelegateMap<DataStoreGid, TextSourceInfoListHandler, IEnumerable<TextSourceInfo>, IEnumerable<TextSourceGid>> DataStoreTextSourcesChanged
        {
            get { return m_dataStoreTextSourceIndex.DelegateMap; }
        }

        public virtual WeakDelegateMap<TextSourceGid, TextSourceInfoHandler, TextSourceInfo> TextSourceInfoChanged
        {
            get { return m_textSources.DelegateMap; }
        }

        public virtual IEnumerable<SavedViews.ISavedViewInfo> GetSavedViews(ClusterGid id)
        {
            // Same index and same result as GetClusterSavedViews.
            return m_clusterSavedViewIndex.Get(id);
        }

        public virtual event SavedViewInfoListHandler SavedViewListChanged
        {
            add { m_savedViews.AddRemove.Add(value); }
            remove { m_savedViews.AddRemove.Remove(value); }
        }

        public virtual SavedViews.ISavedViewInfo GetSavedView(SavedViewGid id)
        {
            return m_savedViews.Get(id);
        }

        public virtual IEnumerable<SavedViews.ISavedViewInfo> SavedViewInfos
        {
            get
            {
                return m_savedViews.Items;
            }
        }

        public virtual WeakDelegateMap<SavedViewGid, SavedViewInfoHandler, SavedViews.ISavedViewInfo> SavedViewChanged
        {
            get { return m_savedViews.DelegateMap; }
        }

        public virtual IEnumerable<SavedViews.ISavedViewInfo> GetClusterSavedViews(ClusterGid cluster)
        {
            return m_clusterSavedViewIndex.Get(cluster);
        }

        public virtual WeakDelegateMap<ClusterGid, SavedViewInfoListHandler, IEnumerable<SavedViews.ISavedViewInfo>, IEnumerable<SavedViewGid>> ClusterSavedViewListChanged
        {
            get { return m_clusterSavedViewIndex.DelegateMap; }
        }

        #region Map Infos
        public virtual event MapInfoListHandler MapListChanged
        {
            add { m_maps.AddRemove.Add(value); }
            remove { m_maps.AddRemove.Remove(value); }
        }

        public virtual event MapInfoListHandler MapsChanged
        {
            // Subscribes to the store's UpdateRemove list, separate from the AddRemove list that
            // MapListChanged uses.
            add { m_maps.UpdateRemove.Add(value); }
            remove { m_maps.UpdateRemove.Remove(value); }
        }

        public virtual MapInfo GetMap(MapGid id)
        {
            return m_maps.Get(id);
        }

        public virtual IEnumerable<MapInfo> GetMaps(ClusterGid cluster)
        {
            // Maps grouped by the cluster taken from each map id.
            return m_clusterMapIndex.Get(cluster);
        }

        public virtual WeakDelegateMap<MapGid, MapInfoHandler, MapInfo> MapChanged
        {
            get { return m_maps.DelegateMap; }
        }

        public virtual WeakDelegateMap<ClusterGid, MapInfoListHandler, IEnumerable<MapInfo>, IEnumerable<MapGid>> ClusterMapListChanged
        {
            get { return m_clusterMapIndex.DelegateMap; }
        }

        #endregion

        #region WebLink Infos

        public virtual event WebLinkInfoListHandler WebLinksChanged
        {
            add { m_webLinks.AddRemove.Add(value); }
            remove { m_webLinks.AddRemove.Remove(value); }
        }

        public virtual IEnumerable<WebLinkInfo> WebLinks
        {
            get { return m_webLinks.Items; }
        }

        public virtual WebLinkInfo GetWebLink(WebLinkGid pId)
        {
            return m_webLinks.Get(pId);
        }

        /// <summary>The store WebLinksManager hands its changes to.</summary>
        internal WebLinkInfoStore WebLinkStore { get { return m_webLinks; } }

        public virtual IEnumerable<WebLinkInfo> GetWebLinks(ClusterGid cluster)
        {
            // Web links grouped by the cluster taken from each web link id.
            return m_clusterWebLinkIndex.Get(cluster);
        }

        public virtual WeakDelegateMap<WebLinkGid, WebLinkInfoHandler, WebLinkInfo> WebLinkChanged
        {
            get { return m_webLinks.DelegateMap; }
        }

        public virtual WeakDelegateMap<ClusterGid, WebLinkInfoListHandler, IEnumerable<WebLinkInfo>, IEnumerable<WebLinkGid>> ClusterWebLinksListChanged
        {
            get { return m_clusterWebLinkIndex.DelegateMap; }
        }

        #endregion

        #region Links

        public virtual Link GetLink(LinkGid id)
        {
            return m_links.Get(id);
        }

        public virtual IEnumerable<Link> GetLinksWithSource(LinkKey key)
        {
            // The key must carry both the source endpoint and the link type, as LinkToLinkSource_
            // builds it; a key with another type finds nothing for the same source.
            return m_linkSourceIndex.Get(key);
        }

        public virtual IEnumerable<Link> GetLinksWithTarget(LinkKey key)
        {
            // Same rule for targets: the key pairs the target endpoint with the link type, as
            // LinkToLinkTarget_ builds it.
            return m_linkTargetIndex.Get(key);
        }

        public virtual WeakDelegateMap<LinkKey, LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>> LinksWithSourceChanged
        {
            get { return m_linkSourceIndex.DelegateMap; }
        }

        public virtual WeakDelegateMap<LinkKey, LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>> LinksWithTargetChanged
        {
            get { return m_linkTargetIndex.DelegateMap; }
        }

        #endregion

        #region Alarm Infos

        public virtual IAlarmInfo GetAlarm(AlarmGid id)
        {
            return m_alarms.Get(id);
        }

        public virtual IEnumerable<IAlarmInfo> GetAlarms(ClusterGid cluster)
        {
            // Alarms grouped by the cluster from AlarmToClusterId_, which casts each alarm id to
            // AlarmGid first.
            return m_clusterAlarmIndex.Get(cluster);
        }

        public virtual IEnumerable<IAlarmInfo> AlarmInfos
        {
            get { return m_alarms.Items; }
            
        }

        public virtual WeakDelegateMap<AlarmGid, AlarmInfoHandler, IAlarmInfo> AlarmInfoChanged
        {
            get { return m_alarms.DelegateMap; }
        }

        public virtual WeakDelegateMap<ClusterGid, AlarmInfoListHandler, IEnumerable<IAlarmInfo>, IEnumerable<AlarmGid>> ClusteredAlarmInfoListChanged
        {
            get { return m_clusterAlarmIndex.DelegateMap; }
        }

        public virtual event AlarmInfoListHandler AlarmInfoListChanged
        {
            // Uses the alarm store's AddRemove list; AlarmInfosChanged below uses UpdateRemove
            // instead.
            add { m_alarms.AddRemove.Add(value); }
            remove { m_alarms.AddRemove.Remove(value); }
        }

        public virtual event AlarmInfoListHandler AlarmInfosChanged 
        {
            add { m_alarms.UpdateRemove.Add(value); }
            remove { m_alarms.UpdateRemove.Remove(value); }
        }
        #endregion

        #region BackupInfos

        public virtual BackupInfo GetBackupInfo(BackupGid id)
        {
            return m_backupInfos.Get(id);
        }

        
        public virtual IEnumerable<BackupInfo> BackupInfos
        {
            get { return m_backupInfos.Items; }
        }

        public virtual WeakDelegateMap<BackupGid, BackupInfoHandler, BackupInfo> BackupInfoChanged
        {
            get { return m_backupInfos.DelegateMap; }
        }

        public virtual event BackupInfoListHandler BackupInfosChanged
        {
            // BackupInfosChanged is the only list event for backups and uses the AddRemove list,
            // since the backup cache has no index.
            add { m_backupInfos.AddRemove.Add(value); }
            remove { m_backupInfos.AddRemove.Remove(value); }
        }

        #endregion

        #region Access Control
        public virtual IEnumerable<IAccessControlRootStatus> AccessControlRootStatuses
        {
            get { return m_accessControlRootStatuses.Items; }
        }

        public virtual IAccessControlRootStatus GetAccessControlRootStatus(AccessControlGid accessControlGid)
        {
            // As in GetRoot, a non-root access-control id is reduced to its root id before the
            // lookup, so an entity's id returns its root's status.
            AccessControlGid rootAccessControlGid = accessControlGid.IsRoot
                ? accessControlGid
                : accessControlGid.ToAccessControlRootGid;

            return m_accessControlRootStatuses.Get(rootAccessControlGid);
        }

        public virtual IEnumerable<IAccessControlRootStatus> GetAccessControlRootStatuses(ClusterGid clusterGid)
        {
            return m_clusterAccessControlRootStatusIndex.Get(clusterGid);
        }

        public virtual WeakDelegateMap<ClusterGid, AccessControlRootStatusListHandler, IEnumerable<IAccessControlRootStatus>, IEnumerable<AccessControlGid>> ClusteredAccessControlRootStatusListChanged
        {
            get { return m_clusterAccessControlRootStatusIndex.DelegateMap; }
        }

        public virtual WeakDelegateMap<AccessControlGid, AccessControlRootStatusHandler, IAccessControlRootStatus> AccessControlRootStatusChanged
        {
            get { return m_accessControlRootStatuses.DelegateMap; }
        }

        public virtual IEnumerable<IAccessControlEntityStatus> AccessControlEntityStatuses
        {
            get { return m_accessControlEntityStatuses.Items; }
        }

        public virtual IEnumerable<IAccessControlEntityStatus> GetAccessControlEntityStatuses(AccessControlGid pId)
        {
            // Expects a root AccessControlGid, since entity statuses are filed under
            // ToAccessControlRootGid of their id; an entity id is not reduced here.
            return m_accessControlRootEntityIndex.Get(pId);
        }

        public virtual IAccessControlEntityStatus GetAccessControlEntityStatus(AccessControlGid entityId)
        {
            // Looks up the entity status store by the id as given, without any root reduction.
            return m_accessControlEntityStatuses.Get(entityId);
        }

        public virtual event AccessControlEntityStatusListHandler AccessControlEntityStatusesChanged
        {
            add { m_accessControlEntityStatuses.AddRemove.Add(value); }
            remove { m_accessControlEntityStatuses.AddRemove.Remove(value); }
        }

        public virtual WeakDelegateMap<AccessControlGid, AccessControlEntityStatusListHandler, IEnumerable<IAccessControlEntityStatus>, IEnumerable<AccessControlGid>> AccessControlEntityStatusListChanged
        {
            get { return m_accessControlRootEntityIndex.DelegateMap; }
        }

        public virtual WeakDelegateMap<AccessControlGid, AccessControlEntityStatusHandler, IAccessControlEntityStatus> AccessControlEntityStatusChanged
        {
            get { return m_accessControlEntityStatuses.DelegateMap; }
        }
        #endregion

        public virtual WeakDelegateMap<ClusterGid, LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>> LinksChanged
        {
            // Keyed by the cluster of each link's source, as LinkToClusterId_ computes it.
            get { return m_linksIndex.DelegateMap; }
        }

        #region Index Functions

        /// <summary>
        /// Runs from Dispose(false) only; the native release through the remover happens in
        /// ReleaseNativeResources on the Dispose(true) path.
        /// </summary>
        void ReleaseUnmanagedResources()
        {
        }

        /// <summary>
        /// Key selector for m_serverRootIndex: the server part of the root's device id.
        /// </summary>
        static ServerGid RootToServerId_(IRootInfo info)
        {
            return info.Id.ToServerGid;
        }

        static DataStoreGid EntityToDataStoreId_(IEntityInfo info)
        {
            return info.Id.ToDataStoreGid;
        }

        static DataStoreGid TextSourceToDataStoreId_(TextSourceInfo info)
        {
            return info.Id.ToDataStoreGid;
        }

        static DeviceGid RootToUniversalDeviceId_(IRootInfo info)
        {
            // Key selector for m_universalDeviceRootIndex, which GetRoots(DeviceGid) and
            // UniversalRootInfoListChanged read.
            return info.Id.ToUniversalDeviceGid;
        }

        static DeviceGid EntityToRootDeviceId_(IEntityInfo info)
        {
            // Key selector for m_rootEntityIndex; it produces the same root id that GetRoot
            // derives for a non-root device.
            return info.Id.ToRootDeviceGid;
        }

        static LinkKey LinkToLinkTarget_(Link link)
        {
            // Pairs the target with link.Type, which is why target lookups need both parts in
            // their LinkKey.
            return new LinkKey(link.Target, link.Type);
        }

        static LinkKey LinkToLinkSource_(Link link)
        {
            return new LinkKey(link.Source, link.Type);
        }

        static ClusterGid LinkToClusterId_(Link link)
        {
            // Only the source endpoint decides the cluster; the target is not consulted.
            return link.Source.ToClusterGid;
        }

        static ClusterGid ServerToClusterId_(IServerInfo info)
        {
            return info.Id.ToClusterGid;
        }

        static ClusterGid LoginSessionToClusterId_(LoginSessionInfo info)
        {
            return info.Id.ToClusterGid;
        }

        static ClusterGid SavedViewToClusterId_(SavedViews.ISavedViewInfo info)
        {
            return info.Id.ToClusterGid;
        }

        static ClusterGid AlarmToClusterId_(IAlarmInfo alarm)
        {
           // Id on IAlarmInfo is not used as an AlarmGid directly, so it is cast to AlarmGid
           // before its cluster is taken.
           return ((AlarmGid) alarm.Id).ToClusterGid;
        }

        static ClusterGid TextSourceToClusterId_(TextSourceInfo tsInfo)
        {
            return tsInfo.Id.ToClusterGid;
        }

        static ClusterGid MapToClusterId_(MapInfo mapInfo)
        {
            return mapInfo.Id.ToClusterGid;

        }

        static ClusterGid WebLinkToClusterId_(WebLinkInfo webLinkInfo)
        {
            return webLinkInfo.Id.ToClusterGid;
        }

        /// <summary>
        /// The bool return is marshalled as a single byte; the value becomes the true or false key
        /// of m_clusterAuthenticationIndex.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        static bool ClusterAuthenticated_(ClusterInfo clusterInfo)
        {
            return clusterInfo.IsAuthenticated;
        }

        static AccessControlGid AccessControlEntityToRootId_(IAccessControlEntityStatus entity)
        {
            // Reduces an entity status id to its access-control root, the key
            // GetAccessControlEntityStatuses expects.
            return entity.Id.ToAccessControlRootGid;
        }

        static ClusterGid AccessControlRootToClusterId_(IAccessControlRootStatus root)
        {
            return root.Id.ToClusterGid;
        }

        static ClusterGid CloudToClusterId_(CloudInfo info)
        {
            return info.Id.ToClusterGid;
        }

        #endregion

        /// <summary>
        /// Marked so that, on .NET Framework, corrupted-state exceptions such as access violations
        /// raised in this method are not skipped by its exception handling, which matters around
        /// the native call below.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only an explicit dispose releases the native side and the remover; Dispose(false)
            // takes the other branch.
            if (disposing)
            {
                try
                {
                    // Runs before the remover is disposed, because it needs the remover's
                    // reference.
                    ReleaseNativeResources();
                }
                finally
                {
                    // In a finally, so the remover is disposed even when the native release
                    // throws.
                    m_fnRemover.Dispose();
                }
            }
            else
            {
                // The non-disposing path touches no managed fields such as the remover.
                ReleaseUnmanagedResources();
            }
        }

        public void Dispose()
        {
            // Goes through the virtual overload, so a subclass override of Dispose(bool) runs
            // here.
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object, since its release has
            // already run.
            GC.SuppressFinalize(this);
        }
    }
}
