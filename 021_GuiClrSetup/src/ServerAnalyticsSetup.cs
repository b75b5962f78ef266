/*
 * Lets a user pick which camera entities an analytics server takes as appearance-search sources,
 * and shows live device settings for each one. When a server is selected, cameras from the system
 * catalog are gathered as AnalyticEntityItem rows in LoadReader.AnalyticEntities. Each row's
 * selection is derived from the AnalyticSource links that target its device. Toggling a row adds
 * or removes a link from this server through a LinksManager. Catalog subscriptions are keyed by
 * cluster, server, root and entity and recorded in watchlists so Dispose can undo them. Once the
 * load reader opens, a cluster directory view feeds compression, resolution and frame-rate values
 * into the matching rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Input;
using EagleClr;
using GuiClr.App;
using GuiClr.Client;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Directory;
using IReadOnlyDirectoryView = GuiClr.App.IReadOnlyDirectoryView;
using String = System.String;
using GuiClr.Iotas;
using GuiClr.Res;

namespace GuiClr.Setup {
    /// <summary>
    /// Setup page that keeps one row per eligible camera entity in the load reader and turns
    /// selection changes into link edits.
    /// </summary>
    public class ServerAnalyticsSetup : SetupPage {
        /// <summary>
        /// Set in OnSelectObject_ when the user holds both ReadGeneralSettings and
        /// WriteSensitiveConfiguration on the server; it makes InitializeData_ gather every server
        /// of the cluster and makes UpdateDeviceLink_ ask before taking a device linked to another
        /// server.
        /// </summary>
        bool m_bServerAnalyticsSiteMode = false;

        /// <summary>
        /// Taken from the selected object; it keys the server-list subscription, the cluster
        /// directory view and every newly generated LinkGid.
        /// </summary>
        ClusterGid   m_clusterId;
        ServerGid    m_serverId;

        /// <summary>
        /// Created on each selection and registered with AddVC_; its LinkCommitted event drives
        /// OnLinkCommitted_.
        /// </summary>
        LinksManager m_linksManager;

        IGuiManagerBase m_guiManager;

        /// <summary>
        /// Handed to the load reader at construction and disposed with the page; the cluster view
        /// is opened only after the reader reports a successful open.
        /// </summary>
        IDirectoryView m_directoryServerView;
        IReadOnlyDirectoryView m_directoryClusterView;

        /// <summary>
        /// Backing field of LoadReader; its AnalyticEntities collection is the list that every add,
        /// update and remove in this class works on.
        /// </summary>
        LoadReaderBase m_loadReader;

        /// <summary>
        /// Chains to the parameterless constructor first, so m_guiManager already holds
        /// GuiManager.Instance and a null argument falls back to it; the reader built there saw a
        /// null view and is replaced here by one built on directoryView.
        /// </summary>
        public ServerAnalyticsSetup(IGuiManagerBase guiManager = null, IDirectoryView directoryView = null) : this() {
            m_guiManager = guiManager ?? m_guiManager;
            m_directoryServerView = directoryView;
            LoadReader = new AnalyticsDetectionLoadReader(m_directoryServerView);
        }

        /// <summary>
        /// Each catalog subscription made by this page is recorded in one of these lists so removal
        /// handlers and Dispose unsubscribe exactly what was subscribed.
        /// </summary>
        List<ServerGid>  m_serverWatchlist      = new List<ServerGid>();
        List<DeviceGid>  m_deviceRootWatchlist   = new List<DeviceGid>();
        List<DeviceGid>  m_deviceEntityWatchlist = new List<DeviceGid>();

        /// <summary>
        /// Fills in the singleton manager, offers Save, Save and Close and Cancel, and creates a
        /// reader on whatever server view is set at this point.
        /// </summary>
        public ServerAnalyticsSetup() {
            if (m_guiManager == null) {
                m_guiManager = GuiManager.Instance;
            }
            SetupButtons = SetupButtonType.Save | SetupButtonType.SaveAndClose | SetupButtonType.Cancel;
            LoadReader = new AnalyticsDetectionLoadReader(m_directoryServerView);
        }

        /// <summary>
        /// Detaches every handler before disposing each owned object, then unsubscribes all ids in
        /// the three watchlists plus the cluster and link-source subscriptions made in
        /// OnSelectObject_.
        /// </summary>
        public override void Dispose() {
            if (m_directoryServerView != null) {
                m_directoryServerView.Dispose();
            }

            if (m_directoryClusterView != null) {
                m_directoryClusterView.ValueChanged -= OnClusterDirectoryValueChanged_;
                m_directoryClusterView.Dispose();
            }

            if (m_linksManager != null) {
                m_linksManager.LinkCommitted -= OnLinkCommitted_;
                m_linksManager.Dispose();
            }

            if (m_loadReader != null) {
                m_loadReader.Dispose();
            }

            foreach (DeviceGid deviceId in m_deviceEntityWatchlist) {
                m_guiManager.SystemCatalog.EntityInfoChanged[deviceId] -= OnEntityInfoChanged_;
            }

            foreach (DeviceGid deviceId in m_deviceRootWatchlist) {
                m_guiManager.SystemCatalog.RootInfoChanged[deviceId] -= OnRootInfoChanged_;
            }

            foreach (ServerGid serverId in m_serverWatchlist) {
                m_guiManager.SystemCatalog.RootInfoListChanged[serverId] -= OnRootInfoListChanged_;
            }
            m_guiManager.SystemCatalog.ClusteredServerInfoListChanged[m_clusterId] -= OnServerInfoListChanged_;
            m_guiManager.SystemCatalog.LinksWithSourceChanged[new LinkKey(m_serverId, LinkType.AnalyticSource)] -= OnLinksWithSourceChanged_;

            base.Dispose();
        }

        /// <summary>
        /// Decides whether the page is offered: the object must be a ServerGid of type Server, not
        /// an appliance, readable under both privileges, and not part of a mixed-version selection;
        /// an unknown server counts as non-appliance and is judged on permissions alone.
        /// </summary>
        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info) {
            if (!(info.gid is ServerGid serverId) || serverId.Type != GidType.Server) {
                return false;
            }

            GuiManager guiManager   = GuiManager.Instance;
            var        serverInfo   = guiManager.SystemCatalog.GetServer(serverId);
            var        hasAppliance = serverInfo != null && guiManager.HasServerCap(ServerCap.IsAppliance, serverInfo);
            return !hasAppliance
                   && guiManager.PermissionsManager.IsAllowed(Privilege.ReadGeneralSettings, serverId)
                   && guiManager.PermissionsManager.IsAllowed(Privilege.ReadIndirectConfiguration, serverId)
                   && !info.mixedServerVersions;
        }

        /// <summary>
        /// Assigned through the base class SetValue_ helper, which receives an expression naming
        /// this property.
        /// </summary>
        public LoadReaderBase LoadReader {
            get => m_loadReader;
            set => SetValue_(ref m_loadReader, value, () => LoadReader);
        }

        //==================================================
        // BINDINGS
        //--------------------------------------------------
        public ICommand AppearanceSearchSelectCommand => new Command(null, OnAppearanceSearchSelect_);
        /// <summary>
        /// Each binding read builds a new Command; the select command expects the clicked
        /// AnalyticEntityItem as parameter, the select-all command expects a boxed bool.
        /// </summary>
        public ICommand AppearanceSearchSelectAllCommand => new Command(null, OnAppearanceSearchSelectAll_);

        //--------------------------------------------------

        //==================================================
        // Appearance Search selection
        //--------------------------------------------------

        void OnAppearanceSearchSelect_(object sender) {
            // A null or non-item parameter is ignored without changing any link.
            if (sender == null) {
                return;
            }
            if (sender is AnalyticEntityItem deviceItem) {
                OnAppearanceSearchSelectionChanged_(deviceItem);
            }
        }

        void OnAppearanceSearchSelectAll_(object sender) {
            // A null parameter means deselect all; any non-null value must be a boxed bool or the
            // cast throws.
            bool isSelected = sender != null && (bool) sender;
            // Only rows whose state differs are visited, and rows that are not selectable keep
            // their state and get no link change; the ToList copy is what provides List.ForEach.
            LoadReader.AnalyticEntities
                    .Where(e => e.IsAppearanceSearchSelected != isSelected)
                    .ToList()
                    .ForEach(entity => {
                        if (entity.IsAppearanceSearchSelectable) {
                            entity.IsAppearanceSearchSelected = isSelected;
                            OnAppearanceSearchSelectionChanged_(entity);
                        }
                    });
        }

        #region SetupPage

        /// <summary>
        /// Page descriptor: localized title, icon and category, plus the availability predicate
        /// above.
        /// </summary>
        public static ISetupPageInfo Info => new SetupPageInfo<ServerAnalyticsSetup>(
                    Localization.GetString("AnalyticsSetupText"),
                    ResourceLoader.GetSvgSource("SvgIconsSetupAnalyticsEvents"),
                    Localization.GetString("SetupCategoryServerAdvanced"),
                    OnSetupAvailabilityChanged_
                );

        /// <summary>
        /// Setup order matters: the ids and links manager must exist before InitializeData_ fills
        /// rows, subscriptions follow, and the reader is opened last with a callback that opens the
        /// cluster view.
        /// </summary>
        protected override void OnSelectObject_() {
            // initialize
            m_serverId = SelectedObject as ServerGid;
            // A selection that is not a server disposes the reader and closes the page instead of
            // loading.
            if (m_serverId == null) {
                // This could happen because directory events could interrupt Loader
                m_loadReader.Dispose();
                Close();
                return;
            }

            // Check whether the server analytics is part of a sitemode configuration
            if (m_guiManager.PermissionsManager.IsAllowed(Privilege.ReadGeneralSettings, m_serverId) &&
                m_guiManager.PermissionsManager.IsAllowed(Privilege.WriteSensitiveConfiguration, m_serverId)
            ) {
                m_bServerAnalyticsSiteMode = true;
            }


            // Drops the handler from the previous cluster before m_clusterId is replaced, so
            // reselection does not leave it on the old key.
            if (m_clusterId != null) {
                m_guiManager.SystemCatalog.ClusteredServerInfoListChanged[m_clusterId] -= OnServerInfoListChanged_;
            }
            m_clusterId = SelectedObject.ToClusterGid;
            m_linksManager = new LinksManager(m_serverId, false);
            AddVC_(m_linksManager);
            m_linksManager.LinkCommitted += OnLinkCommitted_;

            // Runs before the link-source and server-list subscriptions below are attached.
            InitializeData_();

            m_guiManager.SystemCatalog.LinksWithSourceChanged[new LinkKey(m_serverId, LinkType.AnalyticSource)] += OnLinksWithSourceChanged_;
            m_guiManager.SystemCatalog.ClusteredServerInfoListChanged[m_clusterId] += OnServerInfoListChanged_;

            // The reader loads asynchronously; OnLoadReaderViewOpen_ continues once it reports
            // back.
            LoadReader.Open(m_serverId, OnLoadReaderViewOpen_);
            UpdateButtonStates_();
        }

        /// <summary>
        /// Replaces any earlier cluster view with one opened on the wildcard compression path; the
        /// open callback does nothing, and changes arrive through ValueChanged.
        /// </summary>
        void OpenClusterDirectoryView_() {
            m_directoryClusterView?.Dispose();
            m_directoryClusterView = new ReadOnlyDirectoryView(m_clusterId);

            // Listen to compression setting changes for setup devices to update the AnalyticEntity properties
            m_directoryClusterView.Open(new List<string> { k_siteDeviceCompressionPath }, (o, e) => { });
            m_directoryClusterView.ValueChanged += OnClusterDirectoryValueChanged_;
        }

        /// <summary>
        /// Maps one directory change to a row. For a path such as
        /// "/Setup/DevicesScattered/A/B/Compression/ActualFrameRate", splitting on '/' gives seven
        /// parts starting with an empty one, so index 4 is "B" (the device id string) and the last
        /// part names the setting.
        /// </summary>
        void OnClusterDirectoryValueChanged_(string path, Iota value, bool bIsLastChange) {
            // Check whether this is an setup device path
            if (path.Contains("/Setup/DevicesScattered")) {
                string[] splitPath = path.Split('/');
                // Paths with fewer than six parts lack the device segment and are ignored.
                if (splitPath.Length < 6) {
                    return;
                }
                string deviceId = splitPath[4];

                // Find in the AnalyticEntities list the entity with the deviceGid, especially the common device 
                var entityItems = LoadReader.AnalyticEntities.AllValues.Where(e => e.DeviceGid.DeviceIdString == deviceId);
                if (entityItems.Count() == 0) {
                    return;
                }
                var entityItem = entityItems.FirstOrDefault(e => e.LinkGid != null);
                if (entityItem == null) {
                    entityItem = entityItems.First();
                }

                // Parse the path
                string codecInfo = splitPath.Last();
                // A value whose type does not match its setting is skipped; conversion errors,
                // such as non-numeric text or a negative frame rate, fall into the catch below.
                try {
                    switch (codecInfo) {
                        // In case the main SiteWise compression was the device settigns
                        case "CompressionType":
                            if (value is IotaString) {
                                entityItem.DevicePrimaryCodec = MediaCodingStringConverter.MediaCodingFromString((value as IotaString).Value.ToString());
                            }
                            break;
                        // In case the SiteWise search compression was the device settigns
                        case "CustomRecordingProfileCompressionType":
                            if (value is IotaString) {
                                entityItem.DeviceSecondaryCodec = MediaCodingStringConverter.MediaCodingFromString((value as IotaString).Value.ToString());
                            }
                            break;
                        case "Resolution":
                            if (value is IotaString) {
                                // A value such as "1920x1080" is stored as a pixel count, 1920 *
                                // 1080 = 2073600; anything not split into exactly two parts leaves
                                // the old value.
                                var resolution = (value as IotaString).Value.ToString().Split('x');
                                if (resolution.Count() != 2) {
                                    break;
                                }
                                entityItem.DevicePrimaryResolution = Convert.ToUInt32(resolution[0]) * Convert.ToUInt32(resolution[1]);
                            }
                            break;
                        case "CustomRecordingProfileResolution":
                            if (value is IotaString) {
                                var resolution = (value as IotaString).Value.ToString().Split('x');
                                if (resolution.Count() != 2) {
                                    break;
                                }
                                entityItem.DeviceSecondaryResolution = Convert.ToUInt32(resolution[0]) * Convert.ToUInt32(resolution[1]);
                            }
                            break;
                        case "ActualFrameRate":
                            if (value is IotaFloat) {
                                // Convert.ToUInt32 rounds the float to the nearest integer, so
                                // 29.97 becomes 30.
                                entityItem.DevicePrimaryFramerate = Convert.ToUInt32((value as IotaFloat).Value);
                            }
                            break;
                        case "RequestedFrameRate":
                            if (value is IotaFloat) {
                                entityItem.DevicePrimaryCfgFramerate = Convert.ToUInt32((value as IotaFloat).Value);
                            }
                            break;
                        case "TilingActive":
                            if (value is IotaBool) {
                                entityItem.IsDeviceTilingActive = (value as IotaBool).Value;
                            }
                            break;
                        default:
                            break;
                    }
                } catch {
                    String cfgValue = "";
                    if (value is IotaString) {
                        cfgValue = (value as IotaString).Value.ToString();
                    }
                    else if (value is IotaFloat) {
                        cfgValue = (value as IotaFloat).Value.ToString();
                    }
                    else if (value is IotaBool) {
                        cfgValue = (value as IotaBool).Value.ToString();
                    }
                    ms_logger.Info(String.Format("Failed to convert directory entry '{0}' with value '{1}' for entity '{2}'", codecInfo, cfgValue, entityItem.DeviceGid));
                }
            }
        }

        /// <summary>
        /// Keeps one root-list subscription per server in the watchlist; InitializeData_ also calls
        /// this with an empty removal list.
        /// </summary>
        void OnServerInfoListChanged_(IEnumerable<IServerInfo> added, IEnumerable<ServerGid> removed) {
            foreach (IServerInfo serverInfo in added) {
                m_guiManager.SystemCatalog.RootInfoListChanged[serverInfo.Id] += OnRootInfoListChanged_;
                m_serverWatchlist.Add(serverInfo.Id);
            }

            foreach (ServerGid serverId in removed) {
                m_guiManager.SystemCatalog.RootInfoListChanged[serverId] -= OnRootInfoListChanged_;
                m_serverWatchlist.Remove(serverId);
            }
        }

        /// <summary>
        /// Only roots that pass IsValidDeviceRoot_ get rows and a root subscription; a removed root
        /// is handled only if it was being watched.
        /// </summary>
        void OnRootInfoListChanged_(IEnumerable<IRootInfo> added, IEnumerable<DeviceGid> removed) {
            foreach (IRootInfo rootInfo in added) {
                if (IsValidDeviceRoot_(rootInfo)) {
                    AddUpdateRoot_(rootInfo);
                    m_guiManager.SystemCatalog.RootInfoChanged[rootInfo.Id] += OnRootInfoChanged_;
                    m_deviceRootWatchlist.Add(rootInfo.Id);
                }
            }

            foreach (DeviceGid rootId in removed) {
                if (m_deviceRootWatchlist.Any(id => id == rootId)) {
                    RemoveRoot_(rootId);
                    m_guiManager.SystemCatalog.RootInfoChanged[rootId] -= OnRootInfoChanged_;
                    m_deviceRootWatchlist.Remove(rootId);
                }
            }
        }

        /// <summary>
        /// A watched root that becomes invalid loses its rows but stays subscribed, so it is added
        /// back if it later becomes valid.
        /// </summary>
        void OnRootInfoChanged_(IRootInfo root) {
            if (IsValidDeviceRoot_(root)) {
                AddUpdateRoot_(root);
            } else {
                RemoveRoot_(root.Id);
            }
        }

        /// <summary>
        /// Same rule for a single entity: a valid camera updates its row, anything else removes it.
        /// </summary>
        void OnEntityInfoChanged_(IEntityInfo entity) {
            if (IsValidDeviceEntity_(entity)) {
                AddUpdateEntity_(entity);
            } else {
                RemoveEntity_(entity.Id);
            }
        }

        /// <summary>
        /// Adds or refreshes a row for each valid entity of the root and subscribes to each entity
        /// once, guarded by the watchlist.
        /// </summary>
        void AddUpdateRoot_(IRootInfo root) {
            foreach (IEntityInfo entity in m_guiManager.SystemCatalog.GetEntities(root.Id)) {
                if (IsValidDeviceEntity_(entity)) {
                    AddUpdateEntity_(entity);
                    if (!m_deviceEntityWatchlist.Contains(entity.Id)) {
                        m_guiManager.SystemCatalog.EntityInfoChanged[entity.Id] += OnEntityInfoChanged_;
                        m_deviceEntityWatchlist.Add(entity.Id);
                    }
                }
            }
        }

        /// <summary>
        /// Removes rows for all entities of the root, valid or not, and drops the entity
        /// subscriptions that were recorded.
        /// </summary>
        void RemoveRoot_(DeviceGid rootId) {
            foreach (IEntityInfo entity in m_guiManager.SystemCatalog.GetEntities(rootId)) {
                RemoveEntity_(entity.Id);
                if (m_deviceEntityWatchlist.Contains(entity.Id)) {
                    m_guiManager.SystemCatalog.EntityInfoChanged[entity.Id] -= OnEntityInfoChanged_;
                    m_deviceEntityWatchlist.Remove(entity.Id);
                }
            }
        }

        /// <summary>
        /// Existing rows are reused so their link and selection state survive; only name and
        /// connection state are refreshed, and new rows are added last.
        /// </summary>
        void AddUpdateEntity_(IEntityInfo entity) {
            // Make sure the device is not connected to a Rialto through Direct Ethernet
            if (entity.IsLinkedToRialto(null)) {
                return;
            }

            // Make sure this is a valid device
            var root = m_guiManager.SystemCatalog.GetRoot(entity.Id);
            // Entities whose root the catalog cannot return get no row.
            if (root == null) {
                return;
            }

            if (!LoadReader.AnalyticEntities.TryGetValue(entity.Id, out var analyticEntity)) {
                analyticEntity = new AnalyticEntityItem(entity.Id);
            }

            analyticEntity.DeviceName             = entity.Name;
            // A row shows connected only when the root is connected and the entity itself is
            // enabled.
            analyticEntity.IsDeviceConnected      = root.IsConnected && entity.IsEnabled;

            if (!LoadReader.AnalyticEntities.ContainsKey(entity.Id)) {
                LoadReader.AnalyticEntities.Add(entity.Id, analyticEntity);
            }
        }

        /// <summary>
        /// Removing an id that has no row is passed straight to the collection's Remove.
        /// </summary>
        void RemoveEntity_(DeviceGid entityId) {
            LoadReader.AnalyticEntities.Remove(entityId);
        }

        /// <summary>
        /// A root qualifies when it is a non-analytics camera or encoder, has some connection flag
        /// or error set, is not connected-but-inactive, and has failover level NotASpare.
        /// </summary>
        bool IsValidDeviceRoot_(IRootInfo root) {
            // Is the domain type a camera or encoder
            if (!root.IsNonAnalyticsCameraOrEncoder()) {
                return false;
            }

            // Is the domain even in an online state
            var state = root.ConnectionFlags;
            if (state == 0 && root.ConnectionErrors == ConnectionErrorFlags.None) {
                return false;
            }

            // Is the domain online, but an idle device
            if ((root.IsConnected && !root.IsActive) || root.FailoverLevel != FailoverLevel.NotASpare) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only camera entities qualify, and fisheye lenses are rejected.
        /// </summary>
        bool IsValidDeviceEntity_(IEntityInfo entity) {
            // Is this an appearance search compatible entity
            if (!(entity is EntityInfoCamera cameraEntity)) {
                return false;
            }

            // Fisheye lenses are not supported
            if (DeviceTypesOps.LensIsFisheye(cameraEntity.LensType)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The single place where a user selection change becomes a link edit.
        /// </summary>
        void OnAppearanceSearchSelectionChanged_(AnalyticEntityItem entity) {
            UpdateDeviceLink_(entity);
        }

        /// <summary>
        /// Feeds the initial catalog state through the same change handlers, with empty removal
        /// lists, so subscriptions and watchlists are built as for later changes; existing links
        /// then set each row's selection.
        /// </summary>
        void InitializeData_() {
            // All UI updates are handled using callbacks
            List<IServerInfo> serverInfos = new List<IServerInfo>();
            if (m_bServerAnalyticsSiteMode) {
                // In case that it's an analytics server within a site, use all servers of the site to get the channel info
                serverInfos = m_guiManager.SystemCatalog.GetServers(m_clusterId).ToList<IServerInfo>();
            } else {
                serverInfos.Add(m_guiManager.SystemCatalog.GetServer(m_serverId));
            }
            OnServerInfoListChanged_(serverInfos, Enumerable.Empty<ServerGid>());

            foreach (IServerInfo serverInfo in serverInfos) {
                IEnumerable<IRootInfo> roots = m_guiManager.SystemCatalog.GetRoots(serverInfo.Id);
                OnRootInfoListChanged_(roots, Enumerable.Empty<DeviceGid>());
            }

            HandleLinksUpdate_();
        }

        /// <summary>
        /// A failed commit clears pending commit results; a successful one is passed to the
        /// reader's OnCommit.
        /// </summary>
        void OnLinkCommitted_(bool success) {
            if (!success) {
                ClearPendingCommitResults_();
            } else {
                LoadReader.OnCommit();
            }
        }

        /// <summary>
        /// Any change to this server's AnalyticSource links recomputes every row from the catalog.
        /// </summary>
        void OnLinksWithSourceChanged_(IEnumerable<Link> added, IEnumerable<LinkGid> removed) {
            HandleLinksUpdate_();
        }

        /// <summary>
        /// Selecting a row without a link creates one with a LinkGid generated in the cluster;
        /// deselecting removes the row's link if it has one. The row's LinkGid is reset only by
        /// HandleLinksUpdate_.
        /// </summary>
        void UpdateDeviceLink_(AnalyticEntityItem entity) {
            if (entity.IsAppearanceSearchSelected) {
                // if the link id is null, there isn't a link with that entity as its target
                if (entity.LinkGid == null) {
                    // In site mode, a row already linked to another server needs confirmation;
                    // answering No reverts the selection and makes no link.
                    if (m_bServerAnalyticsSiteMode &&
                        entity.ServerGid != null &&
                        entity.ServerGid != m_serverId &&
                        !DialogManager.ShowModalMessageBox(Localization.GetString("AnalyticChannelSetupWarningLinkAlreadyExists"),
                            Localization.GetString("MainWindowTitle"), DialogManager.Buttons.YesNo, DialogManager.Icon.Warning)
                    ) {
                        entity.IsAppearanceSearchSelected = false;
                        return;
                    }
                    entity.LinkGid = LinkGid.Generate(m_clusterId);
                }
                m_linksManager.AddUpdate(new Link(entity.LinkGid, m_serverId, entity.DeviceGid, LinkType.AnalyticSource));
            }
            else {
                if (entity.LinkGid != null) {
                    m_linksManager.Remove(entity.LinkGid);
                }
            }
        }

        /// <summary>
        /// Recomputes link id, owning server, visibility and selection for every row from the
        /// catalog; a link from this server wins over links from others. The ToList copy is
        /// iterated while rows are updated.
        /// </summary>
        void HandleLinksUpdate_() {
            foreach (var entity in LoadReader.AnalyticEntities.AllValues.ToList()) {
                var links = m_guiManager.SystemCatalog.GetLinksWithTarget(new LinkKey(entity.DeviceGid, LinkType.AnalyticSource));
                var linkToSelf = links.Where(l => l.Source == m_serverId).FirstOrDefault();
                var linkToOtherServer = links.Where(l => l.Source != m_serverId).FirstOrDefault();
                if (linkToSelf != null) {
                    // Link exists to this server
                    entity.LinkGid = linkToSelf.Id;
                    entity.ServerGid = linkToSelf.Source as ServerGid;
                    entity.IsVisible = true;
                } else if (linkToOtherServer != null) {
                    // Link does not exist to this server, but exists to another server
                    entity.LinkGid = null;
                    entity.ServerGid = linkToOtherServer.Source as ServerGid;
                    var analyticServerInfo = GuiManager.Instance.SystemCatalog.GetServer(entity.ServerGid);
                    // A row linked to another server stays visible only while that server is
                    // unknown to the catalog or disconnected.
                    entity.IsVisible = analyticServerInfo == null || !analyticServerInfo.IsConnected;
                } else {
                    // Not linked to another server
                    entity.LinkGid = null;
                    entity.ServerGid = null;
                    entity.IsVisible = true;
                }

                // Selection always mirrors whether a link from this server exists.
                entity.IsAppearanceSearchSelected = entity.LinkGid != null;
            }
        }

        /// <summary>
        /// On failure the page shows an error and closes; on success the cluster view opens, so
        /// directory values arrive once rows are loaded.
        /// </summary>
        void OnLoadReaderViewOpen_(object o, Error error) {
            if (ErrorUtil.IsFailure(error)) {
                DialogManager.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"),
                    Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok, DialogManager.Icon.Error);
                Close();
                return;
            }
            OpenClusterDirectoryView_();
        }
        #endregion

        /// <summary>
        /// Two wildcard segments after DevicesScattered put the device id string at split index 4,
        /// and the final wildcard matches any setting under Compression.
        /// </summary>
        private static readonly String k_siteDeviceCompressionPath = "/Setup/DevicesScattered/*/*/Compression/*";
    }
}
