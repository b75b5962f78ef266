/*
 * Declares the client's catalog of known systems: clusters, servers, cloud info, data stores,
 * device roots and entities, login sessions, text sources, saved views, maps, web links, links
 * between objects, alarms, backups and access-control status. Most kinds follow one pattern: a
 * collection property, a lookup by id, filters by a parent such as cluster, server or data store,
 * and change notification. Notification comes as plain events and as WeakDelegateMap properties
 * whose first type argument is the key a subscriber registers under; maps with four type arguments
 * pass the changed items together with a collection of their ids.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GuiClr.SavedViews;

namespace GuiClr.App
{
  public interface ISystemCatalog
  {
    IEnumerable<ClusterInfo> Clusters { get; }
    ClusterInfo GetCluster( ClusterGid clusterId );

    event ClusterInfoListHandler ClusterInfoListChanged;
    /// <summary>
    /// Three type arguments: keyed by ClusterGid, each notification carries one ClusterInfo.
    /// </summary>
    WeakDelegateMap<ClusterGid, ClusterInfoHandler, ClusterInfo> ClusterInfoChanged { get; }

    /// <summary>
    /// C# bakes the default true into each call site at compile time, and only for calls made
    /// through this interface type, so changing it here affects callers only after they are
    /// recompiled.
    /// </summary>
    IEnumerable<ClusterInfo> GetAuthenticatedClusters( [MarshalAs( UnmanagedType.U1 )] bool bAuthenticated = true ); // ClusterOps (019) omits it

    event ClusterInfoListHandler AuthenticatedClustersChanged;

    IEnumerable<IServerInfo> Servers { get; }
    IServerInfo GetServer( ServerGid serverId );
    IEnumerable<IServerInfo> GetServers( ClusterGid pId );

    event ServerInfoListHandler ServerInfoListChanged;
    /// <summary>
    /// Keyed by ClusterGid, each notification passes the cluster's IServerInfo collection and the
    /// ServerGid collection together.
    /// </summary>
    WeakDelegateMap<ClusterGid, ServerInfoListHandler, IEnumerable<IServerInfo>, IEnumerable<ServerGid>>
      ClusteredServerInfoListChanged { get; }
    WeakDelegateMap<ServerGid, ServerInfoHandler, IServerInfo> ServerInfoChanged { get; }

    IServerInfo GetFirstConnectedServer( ClusterGid pId );

    IEnumerable<CloudInfo> CloudInfos { get; }
    IEnumerable<CloudInfo> GetCloudInfos( ClusterGid clusterId );
    /// <summary>
    /// Takes a ServerGid rather than an id of its own, and CloudInfoChanged below is keyed by
    /// ServerGid to match.
    /// </summary>
    CloudInfo GetCloudInfo( ServerGid serverId );

    event CloudInfoListHandler CloudInfoListChanged;
    WeakDelegateMap<ClusterGid, CloudInfoListHandler, IEnumerable<CloudInfo>, IEnumerable<ServerGid>>
      ClusteredCloudInfoListChanged { get; }
    WeakDelegateMap<ServerGid, CloudInfoHandler, CloudInfo> CloudInfoChanged { get; }

    IEnumerable<DataStoreInfo> DataStores { get; }
    DataStoreInfo GetDataStore( DataStoreGid dataStoreId );

    event DataStoreInfoListHandler DataStoreInfoListChanged;
    WeakDelegateMap<DataStoreGid, DataStoreInfoHandler, DataStoreInfo> DataStoreInfoChanged { get; }

    /// <summary>
    /// Overloaded on the id type: a DeviceGid and a DataStoreGid select different parents, so the
    /// typed id carries the meaning rather than the method name.
    /// </summary>
    IEnumerable<IEntityInfo> GetEntities( DeviceGid pId );
    IEnumerable<IEntityInfo> GetEntities( DataStoreGid dataStoreId );

    /// <summary>
    /// Keyed by DataStoreGid, matching the GetEntities overload that takes a data store id.
    /// </summary>
    WeakDelegateMap<DataStoreGid, EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>>
      DataStoreEntitiesChanged { get; }

    IEnumerable<IRootInfo> Roots { get; }
    /// <summary>
    /// GetRoots is overloaded the same way, on a device id named universalDeviceGid and on a
    /// ServerGid; the two list-changed maps below mirror these overloads.
    /// </summary>
    IEnumerable<IRootInfo> GetRoots( DeviceGid universalDeviceGid );
    IEnumerable<IRootInfo> GetRoots( ServerGid pId );
    IRootInfo GetRoot( DeviceGid deviceId );

    WeakDelegateMap<ServerGid, RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>>
      RootInfoListChanged { get; }

    /// <summary>
    /// Keyed by DeviceGid to match GetRoots(DeviceGid), while RootInfoListChanged above is keyed by
    /// ServerGid to match GetRoots(ServerGid).
    /// </summary>
    WeakDelegateMap<DeviceGid, RootInfoListHandler, IEnumerable<IRootInfo>, IEnumerable<DeviceGid>>
      UniversalRootInfoListChanged { get; }
    WeakDelegateMap<DeviceGid, RootInfoHandler, IRootInfo> RootInfoChanged { get; }

    IEnumerable<IEntityInfo> Entities { get; }
    IEntityInfo GetEntity( DeviceGid entityId );
    // Whether the catalog holds the device (018 focus-of-attention nodes).
    bool IsEntityPresent( DeviceGid entityId );

    /// <summary>
    /// Plain event for the entity list, separate from the per-device maps that follow.
    /// </summary>
    event EntityInfoListHandler EntitiesChanged;
    WeakDelegateMap<DeviceGid, EntityInfoListHandler, IEnumerable<IEntityInfo>, IEnumerable<DeviceGid>>
      EntityInfoListChanged { get; }
    WeakDelegateMap<DeviceGid, EntityInfoHandler, IEntityInfo> EntityInfoChanged { get; }

    IEnumerable<LoginSessionInfo> LoginSessions { get; }
    LoginSessionInfo GetLoginSession( LoginSessionGid sessionId );
    IEnumerable<LoginSessionInfo> GetLoginSessions( ClusterGid id );

    /// <summary>
    /// Takes a set of session ids and one ClientType and returns a single U1-marshalled bool, so
    /// the caller does not fetch each LoginSessionInfo.
    /// </summary>
    [return: MarshalAs( UnmanagedType.U1 )]
    bool IsClientTypeInSessionIds( IEnumerable<LoginSessionGid> loginSessions, ClientType clientType );

    /// <summary>
    /// Login session lists are keyed per cluster, matching GetLoginSessions(ClusterGid).
    /// </summary>
    WeakDelegateMap<ClusterGid, LoginSessionInfoListHandler, IEnumerable<LoginSessionInfo>, IEnumerable<LoginSessionGid>>
      LoginSessionInfoListChanged { get; }
    WeakDelegateMap<LoginSessionGid, LoginSessionInfoHandler, LoginSessionInfo> LoginSessionInfoChanged { get; }

    IEnumerable<TextSourceInfo> TextSources { get; }
    TextSourceInfo GetTextSource( TextSourceGid textSourceId );
    /// <summary>
    /// GetTextSources has overloads for a data store and for a cluster; TextSourceInfoListChanged
    /// and DataStoreTextSourcesChanged are keyed the same two ways.
    /// </summary>
    IEnumerable<TextSourceInfo> GetTextSources( DataStoreGid dataStore );
    IEnumerable<TextSourceInfo> GetTextSources( ClusterGid cluster );

    WeakDelegateMap<ClusterGid, TextSourceInfoListHandler, IEnumerable<TextSourceInfo>, IEnumerable<TextSourceGid>>
      TextSourceInfoListChanged { get; }
    WeakDelegateMap<DataStoreGid, TextSourceInfoListHandler, IEnumerable<TextSourceInfo>, IEnumerable<TextSourceGid>>
      DataStoreTextSourcesChanged { get; }
    WeakDelegateMap<TextSourceGid, TextSourceInfoHandler, TextSourceInfo> TextSourceInfoChanged { get; }

    IEnumerable<ISavedViewInfo> GetSavedViews( ClusterGid id );

    event SavedViewInfoListHandler SavedViewListChanged;
    ISavedViewInfo GetSavedView( SavedViewGid id );

    IEnumerable<ISavedViewInfo> SavedViewInfos { get; }

    WeakDelegateMap<SavedViewGid, SavedViewInfoHandler, ISavedViewInfo> SavedViewChanged { get; }
    IEnumerable<ISavedViewInfo> GetClusterSavedViews( ClusterGid cluster );

    /// <summary>
    /// Keyed by ClusterGid; notifications pass the cluster's saved views and their SavedViewGid
    /// values together.
    /// </summary>
    WeakDelegateMap<ClusterGid, SavedViewInfoListHandler, IEnumerable<ISavedViewInfo>, IEnumerable<SavedViewGid>>
      ClusterSavedViewListChanged { get; }

    event MapInfoListHandler MapListChanged;
    event MapInfoListHandler MapsChanged;

    MapInfo GetMap( MapGid id );
    IEnumerable<MapInfo> GetMaps( ClusterGid cluster );

    WeakDelegateMap<MapGid, MapInfoHandler, MapInfo> MapChanged { get; }
    /// <summary>
    /// Keyed by ClusterGid, matching GetMaps(ClusterGid), while MapChanged is keyed per map.
    /// </summary>
    WeakDelegateMap<ClusterGid, MapInfoListHandler, IEnumerable<MapInfo>, IEnumerable<MapGid>> ClusterMapListChanged { get; }

    event WebLinkInfoListHandler WebLinksChanged;

    IEnumerable<WebLinkInfo> WebLinks { get; }
    WebLinkInfo GetWebLink( WebLinkGid pId );
    IEnumerable<WebLinkInfo> GetWebLinks( ClusterGid cluster );

    WeakDelegateMap<WebLinkGid, WebLinkInfoHandler, WebLinkInfo> WebLinkChanged { get; }

    WeakDelegateMap<ClusterGid, WebLinkInfoListHandler, IEnumerable<WebLinkInfo>, IEnumerable<WebLinkGid>>
      ClusterWebLinksListChanged { get; }

    Link GetLink( LinkGid id );
    /// <summary>
    /// Links are looked up by a LinkKey from either end; each direction has its own change map
    /// below, keyed by the same LinkKey type.
    /// </summary>
    IEnumerable<Link> GetLinksWithSource( LinkKey key );
    IEnumerable<Link> GetLinksWithTarget( LinkKey key );

    /// <summary>
    /// Keyed by ClusterGid, unlike the two LinkKey maps after it.
    /// </summary>
    WeakDelegateMap<ClusterGid, LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>> LinksChanged { get; }
    WeakDelegateMap<LinkKey, LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>> LinksWithSourceChanged { get; }
    WeakDelegateMap<LinkKey, LinkListHandler, IEnumerable<Link>, IEnumerable<LinkGid>> LinksWithTargetChanged { get; }

    IAlarmInfo GetAlarm( AlarmGid id );
    IEnumerable<IAlarmInfo> GetAlarms( ClusterGid cluster );
    IEnumerable<IAlarmInfo> AlarmInfos { get; }
    WeakDelegateMap<AlarmGid, AlarmInfoHandler, IAlarmInfo> AlarmInfoChanged { get; }

    /// <summary>
    /// Keyed by ClusterGid, matching GetAlarms(ClusterGid), and passes alarms with their AlarmGid
    /// values.
    /// </summary>
    WeakDelegateMap<ClusterGid, AlarmInfoListHandler, IEnumerable<IAlarmInfo>, IEnumerable<AlarmGid>>
      ClusteredAlarmInfoListChanged { get; }
    event AlarmInfoListHandler AlarmInfoListChanged;
    event AlarmInfoListHandler AlarmInfosChanged;

    /// <summary>
    /// Backups have only an id lookup, a full collection, a per-id change map and a plain event,
    /// with no per-cluster filter.
    /// </summary>
    BackupInfo GetBackupInfo( BackupGid id );

    IEnumerable<BackupInfo> BackupInfos { get; }

    WeakDelegateMap<BackupGid, BackupInfoHandler, BackupInfo> BackupInfoChanged { get; }
    event BackupInfoListHandler BackupInfosChanged;

    IEnumerable<IAccessControlRootStatus> AccessControlRootStatuses { get; }
    IAccessControlRootStatus GetAccessControlRootStatus( AccessControlGid accessControlGid );
    IEnumerable<IAccessControlRootStatus> GetAccessControlRootStatuses( ClusterGid clusterGid );

    /// <summary>
    /// Keyed by ClusterGid, matching GetAccessControlRootStatuses(ClusterGid).
    /// </summary>
    WeakDelegateMap<ClusterGid, AccessControlRootStatusListHandler, IEnumerable<IAccessControlRootStatus>,
      IEnumerable<AccessControlGid>> ClusteredAccessControlRootStatusListChanged { get; }
    WeakDelegateMap<AccessControlGid, AccessControlRootStatusHandler, IAccessControlRootStatus>
      AccessControlRootStatusChanged { get; }

    IEnumerable<IAccessControlEntityStatus> AccessControlEntityStatuses { get; }
    /// <summary>
    /// Root and entity statuses share the AccessControlGid key type: this overload takes an id
    /// named pId and returns many, while GetAccessControlEntityStatus takes entityId and returns
    /// one.
    /// </summary>
    IEnumerable<IAccessControlEntityStatus> GetAccessControlEntityStatuses( AccessControlGid pId );
    IAccessControlEntityStatus GetAccessControlEntityStatus( AccessControlGid entityId );

    event AccessControlEntityStatusListHandler AccessControlEntityStatusesChanged;

    /// <summary>
    /// Keyed by AccessControlGid, the same key type GetAccessControlEntityStatuses takes, and
    /// passes statuses together with their ids.
    /// </summary>
    WeakDelegateMap<AccessControlGid, AccessControlEntityStatusListHandler, IEnumerable<IAccessControlEntityStatus>,
      IEnumerable<AccessControlGid>> AccessControlEntityStatusListChanged { get; }

    WeakDelegateMap<AccessControlGid, AccessControlEntityStatusHandler, IAccessControlEntityStatus>
      AccessControlEntityStatusChanged { get; }
  }
}
