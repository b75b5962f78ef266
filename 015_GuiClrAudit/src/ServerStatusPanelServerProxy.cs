/*
 * Keeps a bindable view model of one server's status panel up to date: server name, address,
 * connection state, uptime, CPU, memory, licence counts, per-network traffic and a map of device
 * proxies. The constructor reads the server and its roots from the shared system catalog and
 * subscribes to catalog events keyed by server, root or entity id. Those handlers add, update or
 * remove device proxies and raise PropertyChanged. When IsConnected goes from false to true, a
 * ReadOnlyDirectoryView is opened on the server; its callbacks route device paths to device
 * proxies, while ViewValueChanged and ViewValueDeleted turn path/value pairs into server and
 * network fields. Dispose detaches the catalog, directory-view and timer handlers this object
 * attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.Audit
{
    public class ServerStatusPanelServerProxy : ProxyBase, IDisposable
    {
        /// <summary>
        /// One-second tick at SystemIdle dispatcher priority, so uptime refreshes run after other
        /// pending dispatcher work; OnUpTimeTimer_ is attached and detached through the += and -=
        /// operators.
        /// </summary>
        GuiClr.Controls.AutoStartDispatcherTimer ms_UpTimeTimer = new GuiClr.Controls.AutoStartDispatcherTimer(
            System.Windows.Threading.DispatcherPriority.SystemIdle, TimeSpan.FromSeconds(1));

        readonly GuiClr.App.ServerGid m_serverGid;

        /// <summary>
        /// Subscription to the server's device directory paths; null until the server is first seen
        /// connected, replaced on each reconnect and disposed in Dispose.
        /// </summary>
        GuiClr.Directory.ReadOnlyDirectoryView m_directoryView;

        bool m_isConnected;
        bool m_isServerPanelExpanded = true;
        string m_serverName = string.Empty;
        string m_serverIp = string.Empty;
        /// <summary>
        /// Licence counts and CPU load keep the text produced by ViewValueChanged unchanged, so
        /// they stay empty until the matching path arrives.
        /// </summary>
        string m_cameraLicensesTotal = string.Empty;
        string m_cameraLicensesInUse = string.Empty;
        string m_cpuLoad = string.Empty;
        decimal m_memoryUsage;
        decimal m_systemAvailableMemory;
        /// <summary>
        /// DateTime.MinValue marks an unknown start time; UptimeRalvibex returns an empty string
        /// while it holds, and a disconnect resets the field to it.
        /// </summary>
        DateTime m_utcStartTime = DateTime.MinValue;

        GuiClr.App.SystemCatalog m_catalog;
        /// <summary>
        /// Network entries keyed by the path segment just before the attribute name;
        /// ViewValueChanged creates them when they are first needed.
        /// </summary>
        GuiClr.Containers.ObservableMap<string, ServerStatusPanelNetworkProxy> m_networkProxyMap = new GuiClr.Containers.ObservableMap<string, ServerStatusPanelNetworkProxy>();
        /// <summary>
        /// Roots are keyed by root id and the camera entities of analog roots by entity id; a
        /// camera root is a single entry under its root id.
        /// </summary>
        GuiClr.Containers.ObservableMap<GuiClr.App.DeviceGid, ServerStatusPanelDeviceProxy> m_deviceProxyMap = new GuiClr.Containers.ObservableMap<GuiClr.App.DeviceGid, ServerStatusPanelDeviceProxy>();

        #region public methods/properties

        public ServerStatusPanelServerProxy(GuiClr.App.ServerGid serverGid, GuiClr.App.ClusterGid clusterGid)
        {
            m_serverGid = serverGid;

            // init catalog
            m_catalog = App.GuiManager.Instance.SystemCatalog;

            GuiClr.App.ServerInfo serverInfo = m_catalog.GetServer(m_serverGid);

            // Assigned through the property rather than the field: m_isConnected starts false, so
            // a server that is already connected opens its directory view here and has the timer
            // handler attached.
            IsConnected = serverInfo.IsConnected;
            m_serverName = serverInfo.Name;
            // A missing endpoint yields an empty address instead of a null reference.
            m_serverIp = (serverInfo.Endpoint == null) ? string.Empty : serverInfo.Endpoint.Host;

            // Uses string.Compare, which is culture-sensitive and compares network numbers as
            // text, so "10" sorts before "9".
            m_networkProxyMap.Comparison = (lhs, rhs) => string.Compare(lhs.NetworkNumber, rhs.NetworkNumber);
            m_deviceProxyMap.Comparison = (lhs, rhs) => string.Compare(lhs.Name, rhs.Name);

            // Entries whose IsConnected is false stay in the map but fail this filter.
            m_deviceProxyMap.Filter = item =>
                {
                    return item.IsConnected;
                };

            // init catalog events
            m_catalog.ServerInfoChanged[m_serverGid] += OnServerInfoChanged_;

            // add timer event
            ms_UpTimeTimer -= OnUpTimeTimer_;
            // The remove-then-add pair matches the IsConnected setter, which may already have
            // attached this handler a few lines above.
            ms_UpTimeTimer += OnUpTimeTimer_;

            // init root info for server
            // Perform a query to get rootinfo list that match specific conditions.
            var displayableRoots = from rootInfo in m_catalog.GetRoots(m_serverGid)
                                   where rootInfo.RootType == GuiClr.App.RootType.Camera || rootInfo.RootType == GuiClr.App.RootType.Analog
                                   select rootInfo;

            // ToList runs the catalog query once to test for emptiness; AddRootDevices_ then
            // enumerates the query again.
            if (displayableRoots.ToList().Count > 0)
            {
                AddRootDevices_(displayableRoots);
            }

            // Subscribed after the initial roots are added, so later additions and removals arrive
            // through OnRootInfoListChanged_.
            m_catalog.RootInfoListChanged[m_serverGid] += OnRootInfoListChanged_;
        }

        public void Dispose()
        {
            // The view's two handlers are detached before the view is disposed, so none of this
            // object's handlers stay attached to it.
            if (m_directoryView != null)
            {
                m_directoryView.ValueChanged -= DeviceViewValueChanged_;
                m_directoryView.ValueDeleted -= DeviceViewValueDeleted_;
                m_directoryView.Dispose();
            }

            // remove catalog events
            m_catalog.ServerInfoChanged[m_serverGid] -= OnServerInfoChanged_;
            m_catalog.RootInfoListChanged[m_serverGid] -= OnRootInfoListChanged_;

            // Per-device catalog handlers are detached using each proxy's DeviceId, the key
            // AddRootDevices_ used for RootInfoChanged; each proxy is then disposed.
            foreach (var device in m_deviceProxyMap)
            {
                m_catalog.RootInfoChanged[device.DeviceId] -= OnRootInfoChanged_;
                m_catalog.EntityInfoChanged[device.DeviceId] -= OnEntityInfoChanged_;
                m_catalog.EntityInfoListChanged[device.DeviceId] -= OnEntityInfoListChanged_;

                device.Dispose();
            }

            // Both maps are emptied only after their proxies have been disposed.
            m_networkProxyMap.Clear();
            m_deviceProxyMap.Clear();

            // remove timer event
            ms_UpTimeTimer -= OnUpTimeTimer_;

        }

        public GuiClr.App.ServerGid ServerGid
        {
            get { return m_serverGid; }
        }

        public bool IsServerPanelExpanded
        {
            get { return m_isServerPanelExpanded; }

            set
            {
                m_isServerPanelExpanded = value;
                RaisePropertyChanged_(() => IsServerPanelExpanded);
            }
        }

        public string ServerName
        {
            get { return m_serverName; }
        }

        public string ServerIp
        {
            get { return m_serverIp; }
        }

        public string CameraLicensesTotal
        {
            get { return m_cameraLicensesTotal; }
        }

        public string CameraLicensesInUse
        {
            get { return m_cameraLicensesInUse; }
        }

        /// <summary>
        /// Appends a percent sign to the stored text, so "37" becomes "37%"; before any ProcessCPU
        /// value arrives it returns "%" alone.
        /// </summary>
        public string CpuLoad
        {
            get { return m_cpuLoad + '%'; }
        }

        public decimal MemoryUsage
        {
            get { return m_memoryUsage; }
        }

        public decimal SystemAvailableMemory
        {
            get { return m_systemAvailableMemory; }
        }

        /// <summary>
        /// Elapsed time is computed from m_utcStartTime at each read. TimeSpan components are used,
        /// not totals: 1 day 2 h 3 min 4 s after the start gives 1, 2, 3 and 4, applied in that
        /// order to the localized template through its % operator.
        /// </summary>
        public string UptimeRalvibex
        {
            get
            {
                if (m_utcStartTime != DateTime.MinValue)
                {
                    TimeSpan time = DateTime.UtcNow - m_utcStartTime;

                    return (string)(EagleClr.Localization.GetString("ServerStatusAuditPanelUpTimeDaysHoursMinutesSeconds") %
                        time.Days % time.Hours % time.Minutes % time.Seconds);

                }
                return "";

            }
        }

        /// <summary>
        /// Only a false-to-true transition builds a new directory view; setting true again while
        /// connected keeps the existing one.
        /// </summary>
        public bool IsConnected
        {
            set
            {
                if (m_isConnected == false)
                {
                    if (value)
                    {
                        CreateNewDirectoryView_(m_serverGid);
                    }
                }

                m_isConnected = value;

                // On true the timer handler is attached; on false it is detached.
                if (value)
                {
                    ms_UpTimeTimer -= OnUpTimeTimer_;
                    ms_UpTimeTimer += OnUpTimeTimer_;
                }
                else
                {
                    ms_UpTimeTimer -= OnUpTimeTimer_;

                    // reset up time
                    m_utcStartTime = DateTime.MinValue;
                    // Raised so the uptime text turns empty at once, since the detached timer
                    // handler will no longer refresh it.
                    RaisePropertyChanged_("UptimeRalvibex");
                }
            }
            get
            {
                return m_isConnected;
            }
        }

        /// <summary>
        /// Tears down any previous view and its two handlers before creating the next one, so a
        /// reconnect leaves one view feeding this object.
        /// </summary>
        private void CreateNewDirectoryView_(GuiClr.App.ServerGid gid)
        {
            if (m_directoryView != null)
            {
                m_directoryView.ValueChanged -= DeviceViewValueChanged_;
                m_directoryView.ValueDeleted -= DeviceViewValueDeleted_;
                m_directoryView.Dispose();
            }

            m_directoryView = new GuiClr.Directory.ReadOnlyDirectoryView(gid);

            m_directoryView.ValueChanged += DeviceViewValueChanged_;
            m_directoryView.ValueDeleted += DeviceViewValueDeleted_;

            // Watches every entry under each device's Compression node and each device's
            // PrimaryAverageBitrate_kbps value; changed values reach DeviceViewValueChanged_ and
            // deletions reach DeviceViewValueDeleted_.
            m_directoryView.Open(new string[] 
            {
                "/Setup/Devices/*/Compression/*",
                "Setup/Devices/*/Bandwidth/PrimaryAverageBitrate_kbps", 
            }, OpenCompletedDelegate);
        }

        /// <summary>
        /// Completion callback passed to Open; it does nothing with the view or the error it
        /// receives.
        /// </summary>
        private void OpenCompletedDelegate(object readOnlyDirectoryView, EagleClr.Error err)
        {
        }

        /// <summary>
        /// Event processing
        /// </summary>
        private void DeviceViewValueChanged_(string path, GuiClr.Iotas.Iota value)
        {
            // With a leading slash, "/Setup/Devices/D1/Compression/X" splits into "", "Setup",
            // "Devices", "D1", ..., so index 3 is the device id compared with CameraIdString.
            string[] directories = path.Split('/');
            string deviceId = directories[3];

            // Perform a query in the DeviceProxyMap collection for an element that satisfies a specified criteria.
            ServerStatusPanelDeviceProxy deviceProxy = DeviceProxyMap.FirstOrDefault(d => d.CameraIdString == deviceId);

            // Paths for devices that have no proxy in the map are dropped.
            if (deviceProxy != null)
            {
                deviceProxy.ViewValueChanged(path, value);
            }
        }

        private void DeviceViewValueDeleted_(string path)
        {
            string[] directories = path.Split('/');
            // Takes the device id from index 3, in the same way as DeviceViewValueChanged_.
            string deviceId = directories[3];

            // Perform a query in the DeviceProxyMap collection for an element that satisfies a specified criteria.
            ServerStatusPanelDeviceProxy deviceProxy = DeviceProxyMap.FirstOrDefault(d => d.CameraIdString == deviceId);

            if (deviceProxy != null)
            {
                // Removal uses the proxy's DeviceId key, because the path carries the camera id
                // string rather than the map key; the proxy is disposed after it leaves the map.
                DeviceProxyMap.Remove(deviceProxy.DeviceId);
                deviceProxy.Dispose();
            }

        }

        /// <summary>
        /// Converts a typed value to text, then dispatches on the last path segment. Licence, CPU,
        /// memory and start-time values set server fields and raise PropertyChanged. Name, Ip,
        /// traffic and LinkSpeed update the network entry named by the second-to-last segment.
        /// </summary>
        public void ViewValueChanged(string path, GuiClr.Iotas.Iota value)
        {
            string[] directories = path.Split('/');
            
            string newValue;

            switch (value.Type)
            {
                case GuiClr.Iotas.IotaType.Bool:
                    newValue = (value as GuiClr.Iotas.IotaBool).Value.ToString();
                    break;
                case GuiClr.Iotas.IotaType.Double:
                    newValue = (value as GuiClr.Iotas.IotaDouble).Value.ToString();
                    break;
                case GuiClr.Iotas.IotaType.Float:
                    newValue = (value as GuiClr.Iotas.IotaFloat).Value.ToString();
                    break;
                case GuiClr.Iotas.IotaType.String:
                    newValue = (value as GuiClr.Iotas.IotaString).Value.ToString();
                    break;
                case GuiClr.Iotas.IotaType.S32:
                    newValue = (value as GuiClr.Iotas.IotaS32).Value.ToString();
                    break;
                case GuiClr.Iotas.IotaType.S64:
                    newValue = (value as GuiClr.Iotas.IotaS64).Value.ToString();
                    break;
                case GuiClr.Iotas.IotaType.U32:
                    newValue = (value as GuiClr.Iotas.IotaU32).Value.ToString();
                    break;
                case GuiClr.Iotas.IotaType.U64:
                    newValue = (value as GuiClr.Iotas.IotaU64).Value.ToString();
                    break;
                // Any other value type becomes the "UNKNOWN" marker, which skips every update
                // below; a string value that equals "UNKNOWN" is skipped the same way.
                default:
                    newValue = "UNKNOWN";
                    break;
            }

            if (newValue != "UNKNOWN")
            {
                string[] parts = path.Split('/');
                // The last segment names the attribute; an unrecognized name falls through the
                // switch and changes nothing.
                string lastPart = parts[parts.Length - 1];
                switch (lastPart)
                {
                    case "VideoTotal":
                        m_cameraLicensesTotal = newValue;
                        RaisePropertyChanged_("CameraLicensesTotal");
                        break;

                    case "VideoUsed":
                        m_cameraLicensesInUse = newValue;
                        RaisePropertyChanged_("CameraLicensesInUse");
                        break;

                    case "Name":
                        {
                            // For a path ending in "/2/Name" the key is "2"; a network entry is
                            // created the first time any of its attributes arrives.
                            string networkKey = parts[parts.Length - 2];

                            // following part is for network
                            ServerStatusPanelNetworkProxy networkPanel;

                            if (m_networkProxyMap.TryGetValue(networkKey, out networkPanel))
                            {
                                networkPanel.NetworkName = newValue;
                            }
                            else
                            {
                                m_networkProxyMap[networkKey] = new ServerStatusPanelNetworkProxy(networkKey);
                                m_networkProxyMap[networkKey].NetworkName = newValue;
                            }
                        }
                        break;

                    case "Ip":
                        {
                            string networkKey = parts[parts.Length - 2];

                            // following part is for network
                            ServerStatusPanelNetworkProxy networkPanel;

                            if (m_networkProxyMap.TryGetValue(networkKey, out networkPanel))
                            {
                                networkPanel.NetworkIp = newValue;
                            }
                            else
                            {
                                m_networkProxyMap[networkKey] = new ServerStatusPanelNetworkProxy(networkKey);
                                m_networkProxyMap[networkKey].NetworkIp = newValue;
                            }
                        }
                        break;

                    case "RxBytesPerSec":
                        {
                            string networkKey = parts[parts.Length - 2];

                            // following part is for network
                            ServerStatusPanelNetworkProxy networkPanel;

                            if (m_networkProxyMap.TryGetValue(networkKey, out networkPanel))
                            {
                                // Bytes per second are multiplied by 8 to give bits per second, so
                                // 1500 becomes 12000. Convert.ToDecimal parses with the current
                                // culture and throws FormatException on text it cannot read.
                                networkPanel.NetworkTrafficInbound = Convert.ToDecimal(newValue) * 8;
                            }
                            else
                            {
                                m_networkProxyMap[networkKey] = new ServerStatusPanelNetworkProxy(networkKey);
                                m_networkProxyMap[networkKey].NetworkTrafficInbound = Convert.ToDecimal(newValue) * 8;
                            }
                        }
                        break;

                    case "TxBytesPerSec":
                        {
                            string networkKey = parts[parts.Length - 2];

                            // following part is for network
                            ServerStatusPanelNetworkProxy networkPanel;

                            if (m_networkProxyMap.TryGetValue(networkKey, out networkPanel))
                            {
                                // Uses the same times-8 scaling as inbound traffic.
                                networkPanel.NetworkTrafficOutbound = Convert.ToDecimal(newValue) * 8;
                            }
                            else
                            {
                                m_networkProxyMap[networkKey] = new ServerStatusPanelNetworkProxy(networkKey);
                                m_networkProxyMap[networkKey].NetworkTrafficOutbound = Convert.ToDecimal(newValue) * 8;
                            }
                        }
                        break;

                    case "LinkSpeed":
                        {
                            string networkKey = parts[parts.Length - 2];

                            // following part is for network
                            ServerStatusPanelNetworkProxy networkPanel;

                            if (m_networkProxyMap.TryGetValue(networkKey, out networkPanel))
                            {
                                // Link speed is stored as parsed, with no scaling.
                                networkPanel.NetworkTrafficLinkSpeed = Convert.ToDecimal(newValue);
                            }
                            else
                            {
                                m_networkProxyMap[networkKey] = new ServerStatusPanelNetworkProxy(networkKey);
                                m_networkProxyMap[networkKey].NetworkTrafficLinkSpeed = Convert.ToDecimal(newValue);
                            }
                        }
                        break;

                    case "ProcessCPU":
                        m_cpuLoad = newValue;
                        RaisePropertyChanged_("CpuLoad");
                        break;

                    case "PhysicalMemoryUsage":
                        // Memory figures are parsed into decimals as received, with no unit
                        // conversion.
                        m_memoryUsage = Convert.ToDecimal(newValue);
                        RaisePropertyChanged_("MemoryUsage");
                        break;

                    case "AvailablePhysicalMemory":
                        m_systemAvailableMemory = Convert.ToDecimal(newValue);
                        RaisePropertyChanged_("SystemAvailableMemory");
                        break;

                    case "UtcStartTime":
                        DateTime time;
                        // Unparsable text leaves the previous start time in place; a parsed value
                        // is subtracted from DateTime.UtcNow by UptimeRalvibex without adjustment.
                        if (DateTime.TryParse(newValue, out time))
                        {
                            m_utcStartTime = time;
                            RaisePropertyChanged_("UptimeRalvibex");
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Only a deleted Name removes a network entry; deleting Ip, traffic or link speed leaves
        /// the entry with its last values.
        /// </summary>
        public void ViewValueDeleted(string path)
        {
            string[] parts = path.Split('/');
            
            string lastPart = parts[parts.Length - 1];
            if (lastPart == "Name")
            {
                string networkKey = parts[parts.Length - 2];

                m_networkProxyMap.Remove(networkKey);
            }
        }

        /// <summary>
        /// The setter replaces the map without raising PropertyChanged; Dispose and every handler
        /// work on whichever map is current.
        /// </summary>
        public GuiClr.Containers.ObservableMap<string, ServerStatusPanelNetworkProxy> NetworkProxyMap
        {
            get { return m_networkProxyMap; }
            set { m_networkProxyMap = value; }
        }

        public GuiClr.Containers.ObservableMap<GuiClr.App.DeviceGid, ServerStatusPanelDeviceProxy> DeviceProxyMap
        {
            get { return m_deviceProxyMap; }
            set { m_deviceProxyMap = value; }
        }
        #endregion

        #region private methods/properties

        /// <summary>
        /// Because IsConnected is set through the property, a reconnect opens a fresh directory
        /// view and re-attaches the timer handler, and a disconnect clears the uptime.
        /// </summary>
        private void OnServerInfoChanged_(GuiClr.App.ServerInfo newInfo)
        {
            IsConnected = newInfo.IsConnected;
            m_serverName = newInfo.Name;
            m_serverIp = (newInfo.Endpoint == null) ? string.Empty : newInfo.Endpoint.Host;

            // IsConnected is raised here because its setter raises only UptimeRalvibex.
            RaisePropertyChanged_("IsConnected");
            RaisePropertyChanged_("ServerName");
            RaisePropertyChanged_("ServerIp");
        }

        /// <summary>
        /// Added roots go to AddRootDevices_ without the Camera/Analog filter the constructor
        /// applies. For each removed root, the root entry and its three per-root subscriptions are
        /// dropped first.
        /// </summary>
        private void OnRootInfoListChanged_(IEnumerable<GuiClr.App.RootInfo> addedRoots, IEnumerable<GuiClr.App.DeviceGid> removedRoots)
        {
            AddRootDevices_(addedRoots);

            foreach (var damagedRootId in removedRoots)
            {
                m_deviceProxyMap.Remove(damagedRootId);

                m_catalog.RootInfoChanged[damagedRootId] -= OnRootInfoChanged_;
                m_catalog.EntityInfoChanged[damagedRootId] -= OnEntityInfoChanged_;
                m_catalog.EntityInfoListChanged[damagedRootId] -= OnEntityInfoListChanged_;
                var entities = from e in App.GuiManager.Instance.SystemCatalog.GetEntities(damagedRootId)
                               where e.EntityType == GuiClr.App.EntityInfoType.camera
                               select e;
                // Camera entities the catalog still returns for the removed root are then removed
                // by their own ids, which is where an analog root's cameras are keyed.
                foreach (var entity in entities)
                {
                    m_deviceProxyMap.Remove(entity.Id);
                    m_catalog.EntityInfoChanged[entity.Id] -= OnEntityInfoChanged_;
                }
            }

            // One notification for the whole map, sent after all additions and removals.
            RaisePropertyChanged_(() => DeviceProxyMap);
        }

        /// <summary>
        /// Updates an existing proxy in place; roots without an entry are ignored and no entry is
        /// created here.
        /// </summary>
        private void OnRootInfoChanged_(GuiClr.App.RootInfo rootInfo)
        {
            ServerStatusPanelDeviceProxy deviceProxy;
            if (m_deviceProxyMap.TryGetValue(rootInfo.Id, out deviceProxy))
            {
                deviceProxy.DeviceId = rootInfo.Id;
                deviceProxy.IsConnected = rootInfo.IsConnected;
                deviceProxy.Name = rootInfo.Name;
                deviceProxy.Location = rootInfo.Location;
                deviceProxy.Ip = rootInfo.EndpointAddress;
                deviceProxy.MacAddress = rootInfo.PhysicalAddress;
                deviceProxy.SerialNumber = rootInfo.SerialNumber;
                deviceProxy.Make = rootInfo.Manufacturer;
                deviceProxy.Model = rootInfo.Model;
                deviceProxy.FirmwareVersion = rootInfo.Version;
            }
        }

        private void OnEntityInfoListChanged_(IEnumerable<GuiClr.App.EntityInfo> addedEntities, IEnumerable<GuiClr.App.DeviceGid> removedEntities)
        {
            foreach (var val in addedEntities)
            {
                // Disabled entities and non-camera entity types are not added, matching the
                // IsEnabled and camera checks in AddRootDevices_.
                if (val.IsEnabled == false) continue;

                if (val.EntityType == GuiClr.App.EntityInfoType.camera)
                {
                    AddEntityDevice_(val);
                }
            }

            foreach (var val in removedEntities)
            {
                // A removed entity loses both its map entry and its EntityInfoChanged
                // subscription.
                m_deviceProxyMap.Remove(val);

                m_catalog.EntityInfoChanged[val] -= OnEntityInfoChanged_;
            }

            RaisePropertyChanged_(() => DeviceProxyMap);
        }

        private void OnEntityInfoChanged_(GuiClr.App.EntityInfo entityInfo)
        {
            ServerStatusPanelDeviceProxy deviceProxy;
            GuiClr.App.RootInfo rootInfo = m_catalog.GetRoot(entityInfo.Id);
            // A camera entity of an analog root has its own entry. The camera entity of a camera
            // root does not, so the lookup falls back to the entry under the root id returned by
            // GetRoot.
            bool keyedByEntity = m_deviceProxyMap.TryGetValue(entityInfo.Id, out deviceProxy);
            if (keyedByEntity 
                ||
                (rootInfo != null && m_deviceProxyMap.TryGetValue(rootInfo.Id, out deviceProxy)))
            {
                // DeviceId is rewritten only for entity-keyed entries, so a root-keyed proxy keeps
                // its root id.
                if (keyedByEntity)
                {
                    deviceProxy.DeviceId = entityInfo.Id;
                }
                deviceProxy.Name = entityInfo.Name;
                deviceProxy.Location = entityInfo.Location;
                // Connection state is taken from the owning root, not from the entity.
                deviceProxy.IsConnected = rootInfo.IsConnected;

                if (entityInfo is GuiClr.App.EntityInfoCamera)
                {
                    GuiClr.App.EntityInfoCamera entityInfoCamera = (entityInfo as GuiClr.App.EntityInfoCamera);
                    // uint.MaxValue is shown as an empty LogicalId; any other value becomes
                    // decimal text, so 12 becomes "12".
                    deviceProxy.LogicalId = (entityInfoCamera.LogicalId == uint.MaxValue) ? "" : entityInfoCamera.LogicalId.ToString();
                }
            }
        }

        /// <summary>
        /// Every root gets a proxy under its own id and a RootInfoChanged subscription. A camera
        /// root also listens to its first enabled camera entity, whose changes update the root's
        /// proxy. An analog root listens for entity list changes and gets one more proxy per
        /// enabled camera entity, so it appears in the map alongside its cameras.
        /// </summary>
        private void AddRootDevices_(IEnumerable<GuiClr.App.RootInfo> rootInfos)
        {
            ServerStatusPanelDeviceProxy deviceProxy;
            GuiClr.App.EntityInfo e;
            IEnumerable<GuiClr.App.EntityInfo> cameras;
            foreach (var rootInfo in rootInfos)
            {
                deviceProxy = new ServerStatusPanelDeviceProxy(rootInfo);
                m_deviceProxyMap[deviceProxy.DeviceId] = deviceProxy;

                m_catalog.RootInfoChanged[deviceProxy.DeviceId] += OnRootInfoChanged_;

                if (rootInfo.RootType == GuiClr.App.RootType.Camera)
                {
                    e = (from ety in App.GuiManager.Instance.SystemCatalog.GetEntities(rootInfo.Id)
                         where ety.IsEnabled && ety.EntityType == GuiClr.App.EntityInfoType.camera
                         select ety).FirstOrDefault();
                    // FirstOrDefault yields the default when the root has no enabled camera
                    // entity, and no entity subscription is made then.
                    if (e != default(GuiClr.App.EntityInfo))
                    {
                        m_catalog.EntityInfoChanged[e.Id] += OnEntityInfoChanged_;
                    }
                }

                if (rootInfo.RootType == GuiClr.App.RootType.Analog )
                {
                    m_catalog.EntityInfoListChanged[rootInfo.Id] += OnEntityInfoListChanged_;
                    // ToList takes a snapshot of the catalog's entities before any proxies are
                    // added.
                    cameras = (from ety in App.GuiManager.Instance.SystemCatalog.GetEntities(rootInfo.Id)
                               where ety.IsEnabled && ety.EntityType == GuiClr.App.EntityInfoType.camera
                               select ety).ToList();
                    foreach (var camera in cameras)
                    {
                        AddEntityDevice_(camera);
                    }
                }
            }
        }

        /// <summary>
        /// Keys the proxy by entity id and passes the owning root into it; the EntityInfoChanged
        /// subscription lets OnEntityInfoChanged_ find the proxy by that same key.
        /// </summary>
        private void AddEntityDevice_(GuiClr.App.EntityInfo entityInfo)
        {
            ServerStatusPanelDeviceProxy deviceProxy = new ServerStatusPanelDeviceProxy(entityInfo, m_catalog.GetRoot(entityInfo.Id));
            m_deviceProxyMap[entityInfo.Id] = deviceProxy;

            m_catalog.EntityInfoChanged[entityInfo.Id] += OnEntityInfoChanged_;
        }

        /// <summary>
        /// Re-raises UptimeRalvibex so the elapsed time on screen advances each tick.
        /// </summary>
        private void OnUpTimeTimer_(object sender, EventArgs e)
        {
            RaisePropertyChanged_("UptimeRalvibex");
        }
        #endregion
    }
}
