// Stand-in for the native client engine's site sync behind GuiClr.App.ClusterManager and the
// SystemCatalog (the engine is a host program that is not rebuilt here; see README). The engine
// found a site's servers at an address, kept the catalog's clusters, servers, devices and site
// views in step with the logged-in sites and reported each change to the catalog's stores. No
// managed code asks the server for them, so the stand-in reads the site from the same data file the
// server stand-in serves (stubs/Server/site.json, and other.json for a second site; the appSettings
// item GuiClr/Engine/SiteFile names others, relative to the program, separated by ';'): a server
// added by address brings in the cluster of the site file that holds it and its servers,
// available and unauthenticated; a login to the cluster brings in its cameras and its site view, and a logout
// takes them out again (the site view as it then stands is kept, and the next login hands it out).
// A camera is a root device by its "root" id (no entity part) with its
// "manufacturer" and "setup" caps; its camera part has its "id" ("recorded": it has recorded video;
// "width" and "height": its frame; the site's "Appearance" events on it: appearance search data),
// and its "microphone", "speaker" and "digitalOutputs" ({ "id", "name" }) are parts of it too, each
// output linked to the camera part. A server has its "version"; the cluster its "alarmCfgServer".
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using EagleClr;
using Newtonsoft.Json.Linq;

namespace GuiClr.App
{
    public partial class ClusterManager
    {
        private readonly Dictionary<ClusterGid, JObject> m_sites = new Dictionary<ClusterGid, JObject>();
        private readonly Dictionary<ClusterGid, List<ServerInfo>> m_servers = new Dictionary<ClusterGid, List<ServerInfo>>();
        private readonly Dictionary<ClusterGid, SiteView> m_siteViews = new Dictionary<ClusterGid, SiteView>();
        private ILoginManager m_loginManager;

        /// <summary>
        /// Adds the site whose server answers at the address (019 FindServerForm, 015 SiteLogin): that
        /// server and, with bDiscoverServerPeers, the other servers of its cluster, each at its address in
        /// the site file, where it answers. An address no server of the site files has is NotFound.
        /// </summary>
        public virtual void AddServer(DnsEndPoint endPoint, bool bDiscoverServerPeers, EagleClr.ErrorHandler resultHandler)
        {
            JToken typed = LoadSites_().SelectMany(f => f?["servers"] ?? new JArray()).FirstOrDefault(s => SameHost_((string)s["address"], endPoint.Host) && (int)s["port"] == endPoint.Port);
            JObject site = (JObject)typed?.Root;
            if (typed == null)
            {
                resultHandler?.Invoke(Error.NotFound);
                return;
            }

            ClusterGid clusterGid = new ClusterGid(new Uuid((Guid)site["cluster"]["id"]));
            var servers = new List<ServerInfo> { new ServerInfo(ServerGid_(typed, clusterGid), (string)typed["name"], new AppEndpoint("http://" + typed["address"] + ":" + typed["port"])).WithCaps_(typed) };
            if (bDiscoverServerPeers)
            {
                servers.AddRange(site["servers"].Where(s => s != typed).Select(s => new ServerInfo(ServerGid_(s, clusterGid), (string)s["name"], new AppEndpoint("http://" + s["address"] + ":" + s["port"])).WithCaps_(s)));
            }

            lock (m_sites)
            {
                m_sites[clusterGid] = site;
                m_servers[clusterGid] = servers;
                if (m_loginManager == null)
                {
                    m_loginManager = GuiManagerBase.Instance.LoginManager;
                    m_loginManager.ClusterLoginStateChanged += OnClusterLoginStateChanged_;
                }
            }
            Catalog_.ReportSite_(new ClusterInfo(clusterGid, site["cluster"], false), servers, null, null);
            KeepLocalPeer_(endPoint, bDiscoverServerPeers);
            resultHandler?.Invoke(Error.Success);
        }

        /// <summary>
        /// After a login the cluster and its servers are authenticated and the cameras of its
        /// servers come in as root devices with their camera entities, in the cluster's primary
        /// site view; after a logout they go again.
        /// </summary>
        private void OnClusterLoginStateChanged_(ClusterGid clusterGid, bool bIsLoggedIn, ClusterLoginState state, bool bIsLoggedInToAnySite)
        {
            JObject site;
            List<ServerInfo> servers;
            lock (m_sites)
            {
                if (!m_sites.TryGetValue(clusterGid, out site) || !m_servers.TryGetValue(clusterGid, out servers))
                    return;
            }

            string clusterName = (string)site["cluster"]["name"];
            ReportSavedViews_(clusterGid, site, bIsLoggedIn);
            ReportPtzEntities_(site, bIsLoggedIn);
            servers = servers.Select(s => new ServerInfo(s.Id, s.Name, s.SecureEndpoints.First(), bIsLoggedIn).WithCaps_(s)).ToList();
            var roots = new List<IRootInfo>();
            var entities = new List<IEntityInfo>();
            var links = new List<Link>();
            var view = new SiteView(SiteViewGid.CreatePrimary(clusterGid), clusterName);
            foreach (JToken camera in site["cameras"])
            {
                ServerInfo server = servers.FirstOrDefault(s => s.Id.Equals((Gid)ServerGid_(camera["server"], clusterGid)));
                if (server == null)
                    continue;
                DeviceGid deviceGid = SiteDeviceGid_(site, camera, (Guid)camera["root"]);
                roots.Add(new RootInfo(deviceGid, (string)camera["name"], RootType.Camera, camera));
                view.Children.Add(new SiteObject(deviceGid, (string)camera["name"]));
                DeviceGid cameraPart = SiteDeviceGid_(site, camera, (Guid)camera["id"]);
                entities.Add(new EntityInfoCamera(cameraPart, camera));
                foreach (string part in new[] { "microphone", "speaker" }.Where(p => camera[p] != null))
                    entities.Add(Part_(site, camera, camera[part], (EntityInfoType)Enum.Parse(typeof(EntityInfoType), part)));
                foreach (JToken output in camera["digitalOutputs"] ?? new JArray())
                {
                    entities.Add(Part_(site, camera, output, EntityInfoType.digitalOutput));
                    links.Add(new Link((LinkGid)GidProtoConvert.Create(GidType.Link, (Guid)output["id"]), entities.Last().Id, cameraPart, LinkType.DigitalOutput));
                }
            }
            ReadBackupEnabled_(site, servers);
            // A logout keeps the view as it stands (with the groups set up in it), and the next login
            // hands out a copy of it, which holds the cameras already.
            SiteView kept = PrimaryView_(clusterGid);
            lock (m_sites)
            {
                if (!bIsLoggedIn && kept != null)
                    m_siteViews[clusterGid] = kept;
                else if (bIsLoggedIn && m_siteViews.TryGetValue(clusterGid, out kept))
                    view = Copy_(kept);
            }
            OnSiteItemsLoginChanged_(clusterGid, site, view, bIsLoggedIn);
            ReportDoors_(clusterGid, site, servers, bIsLoggedIn);

            if (bIsLoggedIn)
            {
                Catalog_.ReportSite_(new ClusterInfo(clusterGid, site["cluster"], true), servers, roots, entities);
                Catalog_.ReportLinks_(links, new List<LinkGid>());
                SiteViewDispatcher.Instance.Update(view);
                OnUsersLoginStateChanged_(clusterGid, bIsLoggedIn);
            }
            else
            {
                SiteViewDispatcher.Instance.Remove(view.SiteViewId);
                Catalog_.ReportLinks_(new Link[0], links.Select(l => l.Id).ToList());
                Catalog_.RemoveDevices_(roots.Select(r => r.Id).Concat(entities.Select(e => e.Id)));
                Catalog_.ReportSite_(new ClusterInfo(clusterGid, site["cluster"], false), servers, null, null);
            }
            SyncAlarms_(clusterGid, site, servers, bIsLoggedIn);
        }

        private static SystemCatalog Catalog_ => (SystemCatalog)GuiManagerBase.Instance.SystemCatalog;

        private static ServerGid ServerGid_(JToken server, ClusterGid clusterGid)
        {
            return new ServerGid(new Uuid((Guid)(server is JObject ? server["id"] : server)), clusterGid);
        }

        /// <summary>
        /// The site file's entry of a server, or null.
        /// </summary>
        private static JToken SiteServer_(JObject site, ServerInfo server)
        {
            return site["servers"]?.FirstOrDefault(s => (Guid)s["id"] == Guid.Parse(server.Id.GidAsString));
        }

        /// <summary>
        /// A device of a site-file camera (the camera itself by its "root" id, or one of its parts
        /// by the part's id, tied to the camera) under the camera's server and the site's cluster,
        /// as a login brings it into the catalog.
        /// </summary>
        internal static DeviceGid SiteDeviceGid_(JObject site, JToken camera, Guid deviceId)
        {
            var device = new DeviceGid(new Uuid(deviceId), (string)camera["name"], new Uuid((Guid)camera["server"]), new Uuid((Guid)camera["server"]), new Uuid((Guid)site["cluster"]["id"]));
            if (deviceId != (Guid)camera["root"])
                device.ToRootDeviceGid = SiteDeviceGid_(site, camera, (Guid)camera["root"]);
            return device;
        }

        /// <summary>
        /// A part of a site-file camera ({ "id", "name" }) of the given type.
        /// </summary>
        private static IEntityInfo Part_(JObject site, JToken camera, JToken part, EntityInfoType type)
        {
            return new EntityInfo(SiteDeviceGid_(site, camera, (Guid)part["id"]), (string)part["name"], string.Empty, string.Empty, type, true, 0);
        }

        /// <summary>
        /// The same host, or both this machine.
        /// </summary>
        private static bool SameHost_(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase) || (IsLoopback_(a) && IsLoopback_(b));
        }

        private static bool IsLoopback_(string host)
        {
            IPAddress address;
            return string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase) || (IPAddress.TryParse(host, out address) && IPAddress.IsLoopback(address));
        }

        /// <summary>
        /// The first site file (the primary site), which the engine's other parts read; null when
        /// it is missing.
        /// </summary>
        internal static JObject LoadSite_()
        {
            return LoadSites_().FirstOrDefault();
        }

        /// <summary>
        /// The site files that the appSettings item GuiClr/Engine/SiteFile names (relative to the
        /// program, separated by ';'; by default the server stand-in's site.json and other.json), each
        /// read as it is now; a missing file is null.
        /// </summary>
        private static IEnumerable<JObject> LoadSites_()
        {
            string files = ConfigurationManager.AppSettings["GuiClr/Engine/SiteFile"] ?? "site.json;other.json";
            string dir = Path.GetDirectoryName(typeof(ClusterManager).Assembly.Location);
            return files.Split(';').Select(f => Path.Combine(dir, f)).Select(p => File.Exists(p) ? JObject.Parse(File.ReadAllText(p)) : null);
        }
    }

    public partial class SystemCatalog
    {
        /// <summary>
        /// Reports a cluster, its servers and, when given, its root devices and their entities to
        /// the stores as the engine's batches: new ones as added, known ones as updated.
        /// </summary>
        internal void ReportSite_(ClusterInfo cluster, IEnumerable<ServerInfo> servers, IEnumerable<IRootInfo> roots, IEnumerable<IEntityInfo> entities)
        {
            Report_(m_clusterInfos.Notify.Invoke, new[] { cluster }, c => m_clusterInfos.Get(c.Id) != null, new List<ClusterGid>());
            Report_(m_serverInfos.Notify.Invoke, servers.Cast<IServerInfo>(), s => GetServer(s.Id) != null, new List<ServerGid>());
            if (roots != null)
                Report_(m_rootInfos.Notify.Invoke, roots, r => GetRoot(r.Id) != null, new List<DeviceGid>());
            if (entities != null)
                Report_(m_entityInfos.Notify.Invoke, entities, e => GetEntity(e.Id) != null, new List<DeviceGid>());
        }

        /// <summary>
        /// Reports links to the link store as the engine's batch, and the removed ids.
        /// </summary>
        internal void ReportLinks_(IEnumerable<Link> links, List<LinkGid> removed)
        {
            Report_(m_links.Notify.Invoke, links, l => GetLink(l.Id) != null, removed);
        }

        /// <summary>
        /// Takes root devices and their entities out of the stores.
        /// </summary>
        internal void RemoveDevices_(IEnumerable<DeviceGid> devices)
        {
            List<DeviceGid> removed = devices.ToList();
            m_entityInfos.Notify(new List<IEntityInfo>(), new List<IEntityInfo>(), new List<IEntityInfo>(), removed);
            m_rootInfos.Notify(new List<IRootInfo>(), new List<IRootInfo>(), new List<IRootInfo>(), removed);
        }

        private static void Report_<T, TId>(Action<List<T>, List<T>, List<T>, List<TId>> notify, IEnumerable<T> infos, Func<T, bool> isKnown, List<TId> removed)
        {
            List<T> all = infos.ToList();
            notify(all, all.Where(i => !isKnown(i)).ToList(), all.Where(isKnown).ToList(), removed);
        }
    }

    public partial class ClusterInfo
    {
        /// <summary>
        /// A site whose server was found is available (the login lists offer it) whether or not
        /// it is logged in; its alarms are configured on its "alarmCfgServer".
        /// </summary>
        internal ClusterInfo(ClusterGid clusterGid, JToken cluster, bool bIsAuthenticated) : this(clusterGid, bIsAuthenticated, true)
        {
            m_name = (string)cluster["name"];
            m_alarmCfgServerId = new ServerGid(new Uuid((Guid)cluster["alarmCfgServer"]), clusterGid);
        }
    }

    public partial class ServerInfo
    {
        internal unsafe ServerInfo(ServerGid serverId, string name, IAppEndpoint endpoint, bool bIsAuthenticated = false) : this((NativeLayouts.NativeBlockNinetyTwo*)null)
        {
            m_serverId = serverId;
            m_name = name;
            m_secureEndpoints.Add(endpoint);
            m_bIsAuthenticated = bIsAuthenticated;
            m_connectionState = bIsAuthenticated ? ConnectionState.Connected : ConnectionState.Initializing;
        }
    }

    public partial class RootInfo
    {
        /// <summary>
        /// A site-file device: its "manufacturer" and its "setup" caps (each a SetupInfo set by
        /// name, listing that set's names; absent: none).
        /// </summary>
        internal RootInfo(DeviceGid deviceId, string name, RootType type, JToken device)
        {
            m_deviceId = deviceId;
            m_name = name;
            m_type = type;
            m_manufacturer = (string)device["manufacturer"];
            m_setupInfo = new SetupInfo();
            foreach (JProperty caps in device["setup"] ?? new JObject())
                typeof(SetupInfo).GetProperty(caps.Name).SetValue(m_setupInfo, Enum.Parse(typeof(SetupInfo).GetProperty(caps.Name).PropertyType, string.Join(",", caps.Value.Values<string>())));
            m_bIsActive = true;
            m_bIsConnectable = true;
            m_connectionState = ConnectionState.Connected;
        }
    }

    public partial class EntityInfoCamera
    {
        /// <summary>
        /// The appearance data an "Appearance" event stands for: a person's appearance with its facets
        /// (gender and hair are the face's), in the video's detection summaries.
        /// </summary>
        private const AppearanceDataTypeFlags k_appearanceData = AppearanceDataTypeFlags.Person | AppearanceDataTypeFlags.Facet |
            AppearanceDataTypeFlags.FaceBiometricSignature | AppearanceDataTypeFlags.SurveillanceVideoV2 |
            AppearanceDataTypeFlags.Buff256DetectionSummaryObject | AppearanceDataTypeFlags.DetectionSummaryObject;

        /// <summary>
        /// A site-file camera's camera part, which has recorded video when the camera is "recorded",
        /// frames of its "width" and "height", and appearance data for search when the site's events
        /// hold appearances on it.
        /// </summary>
        internal EntityInfoCamera(DeviceGid id, JToken camera) : this(id, (string)camera["name"], string.Empty, string.Empty, true, 0)
        {
            m_bHasRecordedData = (bool?)camera["recorded"] ?? false;
            m_defaultWidth = (int?)camera["width"] ?? 0;
            m_defaultHeight = (int?)camera["height"] ?? 0;
            m_pSearchDataFlags = (camera.Root["events"] ?? new JArray()).Any(e => (string)e["kind"] == "Appearance" && (string)e["camera"] == (string)camera["id"])
                ? k_appearanceData : AppearanceDataTypeFlags.Unknown;
        }
    }
}
