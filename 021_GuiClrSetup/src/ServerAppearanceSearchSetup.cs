/*
 * Lets a user choose, per camera on one selected server, whether appearance search and face
 * matching are on. A static predicate decides whether the page is offered at all. Selecting a
 * server makes the page subscribe to its cluster's server list, build a fresh
 * AppearanceSearchDevicesController from the cluster's site licenses, and seed the controller's
 * entities by feeding the current server and its roots through the same handlers that serve live
 * catalog events. Those handlers cascade from server list to root list to root to entity, each
 * level subscribing to the next and recording ids in watchlists that Dispose walks to unsubscribe.
 * The commands mark the controller Dirty and change selection flags on its AnalyticEntities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using EagleClr;
using GuiClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Res;
using GuiClr.Setup;
using GuiClr.Client.SetupWindows;

namespace GuiClr.Setup
{
    public class ServerAppearanceSearchSetup : SetupPage
    {
        /// <summary>
        /// Cluster of the selected server and key of the ClusteredServerInfoListChanged
        /// subscription; null until a server is selected, replaced on each new selection.
        /// </summary>
        private ClusterGid m_clusterId;
        private ServerGid m_serverId;
        private GuiManager m_guiManager;
        private IDirectoryView m_directoryView;

        /// <summary>
        /// The chained parameterless constructor has already set m_guiManager to
        /// GuiManager.Instance, so passing null keeps that singleton.
        /// </summary>
        public ServerAppearanceSearchSetup( GuiManager guiManager = null, IDirectoryView directoryView = null )
            :this()
        {
            m_guiManager = guiManager ?? m_guiManager;
            m_directoryView = directoryView;
        }
        /// <summary>
        /// Ids whose catalog events this page subscribed to; Dispose unsubscribes exactly these, so
        /// every += below is paired with an Add here.
        /// </summary>
        private List<ServerGid> m_serverWatchlist = new List<ServerGid>();
        private List<DeviceGid> m_deviceRootWatchlist = new List<DeviceGid>();
        private List<DeviceGid> m_deviceEntityWatchlist = new List<DeviceGid>();
        public ServerAppearanceSearchSetup()
        {
            if (m_guiManager == null)
            {
                m_guiManager = GuiManager.Instance;
            }
            // The page shows Commit, Cancel and Apply buttons.
            SetupButtons = SetupButtonType.Commit | SetupButtonType.Cancel | SetupButtonType.Apply;

        }

        /// <summary>
        /// Disposes the controller and directory view, detaches every watched event handler, then
        /// lets the base page finish.
        /// </summary>
        public override void Dispose()
        {
            // detach from devices
            if ((m_appearanceSearchDevicesController != null))
            {
                m_appearanceSearchDevicesController.Dispose();
            }
            if ( m_directoryView != null )
            {
                m_directoryView.Dispose();
            }
   
            foreach (DeviceGid id in m_deviceEntityWatchlist)
            {
                // Removing a freshly created delegate works because delegates with the same target
                // and method compare equal.
                m_guiManager.SystemCatalog.EntityInfoChanged[id] -= new EntityInfoHandler(OnEntityInfoChanged_);
            }
            foreach (DeviceGid id in m_deviceRootWatchlist)
            {
                m_guiManager.SystemCatalog.RootInfoChanged[id] -= new RootInfoHandler(OnRootInfoChanged_);
            }
            foreach (ServerGid id in m_serverWatchlist)
            {
                m_guiManager.SystemCatalog.RootInfoListChanged[id] -= new RootInfoListHandler(OnRootInfoListChanged_);
            }

            m_guiManager.SystemCatalog.ClusteredServerInfoListChanged[m_clusterId]
                -= new ServerInfoListHandler(OnServerInfoListChanged_);
            base.Dispose();
        }

        /// <summary>
        /// Availability callback handed to SetupPageInfo in Info. It returns true only when the gid
        /// is a server, the user holds both privileges, the server is in the catalog, it is not a
        /// SiteManager server without LocalSite, it has the Providers cap, and at least one
        /// connected root with the appearance search analytics cap has no camera using remote
        /// server-side analytics.
        /// </summary>
        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            var serverId = info.gid as ServerGid;

            if (serverId == null)
                return false;

            GuiManager gm = GuiManager.Instance;
            
            if (!gm.PermissionsManager.IsAllowed(Privilege.SystemReadSetupNotifications, serverId.ToClusterGid))
                return false;

            if (!gm.PermissionsManager.IsAllowed(Privilege.AdvancedReadServerAnalyticsSetup, serverId))
                return false;

            IServerInfo serverInfo = gm.SystemCatalog.GetServer(serverId);
            if (serverInfo == null)
                return false;

            if ((gm.HasServerCap(ServerCap.SiteManager, serverInfo)) && !gm.HasServerCap(ServerCap.LocalSite, serverInfo))
                return false;

            //If Analytics Engine is not running or does not have analytic devices on this server, then dont show 	Advanced--->Appearance Search  
            var serverDevices = ClusterOps.GetAllRootInfosUnderServer(serverId).
                Where(r => r.IsConnected && DeviceOps.HasServerAnalyticsCap(r.Id, SetupAnalyticCaps.AppearanceSearch));

            // serverDevices is a deferred query; Any() here and HasLocalAnalyticSupportedDevices_
            // each enumerate it again.
            if (!GuiManager.Instance.SystemCatalog.GetServer(serverId).Caps[ServerCap.Providers]
                || !serverDevices.Any())
            {
                return false;
            }

            if (!HasLocalAnalyticSupportedDevices_(serverDevices, gm.SystemCatalog))
            {
                return false;
            }

            return true;
        }

        public AppearanceSearchDevicesController AppearanceSearchDevicesController
        {
            get
            {
                return m_appearanceSearchDevicesController;
            }
            set
            {
                SetValue_(ref m_appearanceSearchDevicesController, value, () => AppearanceSearchDevicesController);
            }
        }
        private AppearanceSearchDevicesController m_appearanceSearchDevicesController;
        /// <summary>
        /// Recomputed on every read from the controller's current entities and licenses.
        /// </summary>
        public bool IsFaceMatchingVisible
        {
            get
            {
                return IsFaceMatchingAllowed_();
            }
        }


        /// <summary>
        /// Each read builds a new Command bound to this page's handler.
        /// </summary>
        public ICommand AppearanceSearchSelectCommand
        {
            get
            {
                return new Command(OnAppearanceSearchSelect_);
            }
        }
        public ICommand AppearanceSearchSelectAllCommand
        {
            get
            {
                return new Command(null, new ActionWithArgsHandler(OnAppearanceSearchSelectAll_));
            }
        }
        public ICommand FaceMatchSelectCommand
        {
            get
            {
                return new Command(null, new ActionWithArgsHandler(OnFaceMatchSelect_));
            }
        }
        public ICommand FaceMatchSelectAllCommand
        {
            get
            {
                return new Command(null, new ActionWithArgsHandler(OnFaceMatchSelectAll_));
            }
        }

        /// <summary>
        /// Only marks the controller Dirty; this handler does not change any entity's selection.
        /// </summary>
        private void OnAppearanceSearchSelect_()
        {
            AppearanceSearchDevicesController.State = SetupDataSourceState.Dirty;
        }
        private void OnAppearanceSearchSelectAll_(object sender)
        {
            // A null argument counts as false, so the command then clears selections; a non-bool
            // argument makes the cast throw.
            bool isSelected = sender == null ? false : (bool)sender;
            AppearanceSearchDevicesController.State = SetupDataSourceState.Dirty;
            // ToList snapshots the entities whose flag differs before any are changed. Entities
            // that are not selectable keep their flag whether selecting or clearing.
            AppearanceSearchDevicesController.AnalyticEntities.Where(e => (e.IsAppearanceSearchSelected != isSelected)).ToList()
                .ForEach(entity => {
                   if ( entity.IsAppearanceSearchSelectable )
                       entity.IsAppearanceSearchSelected = isSelected;
                });            
        }
        private void OnFaceMatchSelect_(object sender)
        {
            AppearanceSearchDevicesController.State = SetupDataSourceState.Dirty;
            // Unlike the select-all handlers, there is no null check before the cast.
            bool isSelected = (bool)sender;
            AppearanceSearchDevicesController.UpdateCheckedFaceMatchDevices(isSelected);
        }
        private void OnFaceMatchSelectAll_(object sender)
        {
            bool isSelected = sender == null ? false : (bool)sender;
            AppearanceSearchDevicesController.State = SetupDataSourceState.Dirty;
            AppearanceSearchDevicesController.AnalyticEntities.Where(e => (e.IsFaceMatchSelected != isSelected)).ToList()
                .ForEach(e =>
                {
                    // Clearing applies to every entity, selecting only to selectable ones.
                    // Example: three entities, one already selected, two of the others selectable;
                    // select-all changes those two and calls UpdateCheckedFaceMatchDevices twice,
                    // once per changed entity.
                    if (!isSelected || (isSelected && e.IsFaceMatchSelectable))
                    {
                        e.IsFaceMatchSelected = isSelected;
                        AppearanceSearchDevicesController.UpdateCheckedFaceMatchDevices(isSelected);
                    }
                });
        }
        /// <summary>
        /// Example: with 0 total licenses this is false even if a connected, allowed entity exists;
        /// a disabled entity counts as not connected, as set in AddUpdateEntity_.
        /// </summary>
        private bool IsFaceMatchingAllowed_()
        {
            // This visibility determines whether a user is capable of,
            // regardless of availability, of enabling facial matching.
            // It should be true if some devices are face match allowed 
            // and face match licenses is available.
            return AppearanceSearchDevicesController.AnalyticEntities
                .Any(entity => entity.IsFaceMatchAllowed && entity.IsDeviceConnected) &&
                AppearanceSearchDevicesController.TotalFaceMatchLicenses > 0;
        }

        /// <summary>
        /// Builds a new page description on each read, pairing the page type with its localized
        /// title, icon, category and availability callback.
        /// </summary>
        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<ServerAppearanceSearchSetup>(
                        EagleClr.Localization.GetString("ServerAnalyticsSetupText"),
                        ResourceLoader.GetSvgSource("SvgIconsSetupAnalyticsEvents"),
                        EagleClr.Localization.GetString("SetupCategoryServerAdvanced"),
                        OnSetupAvailabilityChanged_);
            }
        }
        /// <summary>
        /// Read once, during type initialization, from the config item manager of
        /// GuiManager.Instance.
        /// </summary>
        private static readonly bool ms_bServerAnalyticsSiteMode = GuiManager.Instance.
            ConfigItemManager.GetBoolConfigItem(Configs.ConfigItemNames.ServerAppearanceSearchSetup);
        /// <summary>
        /// A selection that is not a server disposes the controller and closes the page. Otherwise
        /// the cluster subscription moves to the new server's cluster, the previous controller is
        /// disposed and a new one is opened for the server with OnError_ as its error callback, and
        /// the entity list is then seeded.
        /// </summary>
        protected override void OnSelectObject_()
        {
            m_serverId = SelectedObject as ServerGid;
            if (m_serverId == null)
            {
                m_appearanceSearchDevicesController?.Dispose();
                Close();
                return;
            }

            if (m_clusterId != null)
            {
                // Detaching from the previous cluster first keeps a reselection in the same
                // cluster from registering the handler twice.
                m_guiManager.SystemCatalog.ClusteredServerInfoListChanged[m_clusterId] -=
                    new ServerInfoListHandler(OnServerInfoListChanged_);
            }
            m_clusterId = m_serverId.ToClusterGid;
            m_guiManager.SystemCatalog.ClusteredServerInfoListChanged[m_clusterId] +=
                new ServerInfoListHandler(OnServerInfoListChanged_);

            var siteLicenses = GuiManager.Instance.SiteLicensesInfoManager.GetSiteLicensesInfo(m_clusterId);
            AppearanceSearchDevicesController?.Dispose();
            AppearanceSearchDevicesController = new AppearanceSearchDevicesController(siteLicenses);
            AddVC_(AppearanceSearchDevicesController);
            AppearanceSearchDevicesController.Open(m_serverId, OnError_);
            m_bCloseOnCommit = true;

            InitializeData_();
            UpdateButtonStates_();
        }
        /// <summary>
        /// Seeds the controller by routing the selected server, then its roots, through the
        /// live-event handlers with empty removal lists, so seeding subscribes to the same events
        /// as later updates.
        /// </summary>
        private void InitializeData_()
        {
            var added = new List<IServerInfo>();
            added.Add(m_guiManager.SystemCatalog.GetServer(m_serverId));
            OnServerInfoListChanged_(added, Enumerable.Empty<ServerGid>());
            foreach (var server in added)
            {
                var rootInfos = m_guiManager.SystemCatalog.GetRoots(server.Id);
                OnRootInfoListChanged_(rootInfos, Enumerable.Empty<DeviceGid>());
            }
        }
        /// <summary>
        /// Despite the loop variable names, these are servers: each added one has its root list
        /// watched and is recorded for Dispose; each removed one is detached and forgotten.
        /// </summary>
        private void OnServerInfoListChanged_(IEnumerable<IServerInfo> added, IEnumerable<ServerGid> removed)
        {
            foreach (var root in added)
            {
                m_guiManager.SystemCatalog.RootInfoListChanged[root.Id] +=
                    new RootInfoListHandler(OnRootInfoListChanged_);
                m_serverWatchlist.Add(root.Id);
            }
            foreach (var root in removed)
            {
                m_guiManager.SystemCatalog.RootInfoListChanged[root] -=
                    new RootInfoListHandler(OnRootInfoListChanged_);
                m_serverWatchlist.Remove(root);
            }
        }
        /// <summary>
        /// Added roots that pass IsValidDeviceRoot_ get their entities loaded and their root events
        /// watched. A removed root is handled only if this page watched it, so roots it never added
        /// are ignored.
        /// </summary>
        private void OnRootInfoListChanged_(IEnumerable<IRootInfo> added, IEnumerable<DeviceGid> removed)
        {
            foreach (IRootInfo root in added)
            {
                if (IsValidDeviceRoot_(root))
                {
                    AddUpdateRoot_(root);
                    m_guiManager.SystemCatalog.RootInfoChanged[root.Id] +=
                        new RootInfoHandler(OnRootInfoChanged_);
                    m_deviceRootWatchlist.Add(root.Id);
                }
            }
            foreach (DeviceGid rootId in removed)
            {
                if (m_deviceRootWatchlist.Any(id => id == rootId))
                {
                    RemoveRoot_(rootId);
                    m_guiManager.SystemCatalog.RootInfoChanged[rootId] -= new RootInfoHandler(OnRootInfoChanged_);
                    m_deviceRootWatchlist.Remove(rootId);
                }
            }
        }
        /// <summary>
        /// A changed root is revalidated: if still valid its entities are refreshed, otherwise they
        /// are removed from the controller.
        /// </summary>
        private void OnRootInfoChanged_(IRootInfo root)
        {
            if (IsValidDeviceRoot_(root))
            {
                AddUpdateRoot_(root);
            }
            else
            {
                RemoveRoot_(root.Id);
            }
        }
        private void OnEntityInfoChanged_(IEntityInfo entity)
        {
            if (IsValidDeviceEntity_(entity))
            {
                AddUpdateEntity_(entity);
            }
            else
            {
                RemoveEntity_(entity.Id);
            }
        }

        /// <summary>
        /// Adds or refreshes each camera entity under the root and subscribes to its changes, with
        /// the Contains check keeping one subscription per entity.
        /// </summary>
        private void AddUpdateRoot_(IRootInfo root)
        {
            foreach (var entity in m_guiManager.SystemCatalog.GetEntities(root.Id))
            {
                if (IsValidDeviceEntity_(entity))
                {
                    AddUpdateEntity_(entity);
                    if (!m_deviceEntityWatchlist.Contains(entity.Id))
                    {
                        m_guiManager.SystemCatalog.EntityInfoChanged[entity.Id] += OnEntityInfoChanged_;
                        m_deviceEntityWatchlist.Add(entity.Id);
                    }
                }
            }
        }
        /// <summary>
        /// Removes every entity under the root from the controller, whatever its type, and detaches
        /// any entity subscription held for it.
        /// </summary>
        private void RemoveRoot_(DeviceGid rootId)
        {
            foreach (var entity in m_guiManager.SystemCatalog.GetEntities(rootId))
            {
                RemoveEntity_(entity.Id);
                if (m_deviceEntityWatchlist.Contains(entity.Id))
                {
                    m_guiManager.SystemCatalog.EntityInfoChanged[entity.Id] -= OnEntityInfoChanged_;
                    m_deviceEntityWatchlist.Remove(entity.Id);
                }
            }
        }
        /// <summary>
        /// Does nothing when the catalog has no parent root for the entity. An existing item is
        /// reused so its selection flags survive a refresh; only name, connection and base load are
        /// rewritten.
        /// </summary>
        private void AddUpdateEntity_(IEntityInfo entity)
        {
            IRootInfo parent = m_guiManager.SystemCatalog.GetRoot(entity.Id);

            if (parent == null)
                return;

            AnalyticEntityItem serverEntity;
            if (!AppearanceSearchDevicesController.AnalyticEntities.TryGetValue(entity.Id, out serverEntity))
                serverEntity = new AnalyticEntityItem(entity.Id);

            serverEntity.DeviceName = entity.Name;
            // Example: a connected root with a disabled camera gives false, which also excludes
            // that camera from IsFaceMatchingAllowed_.
            serverEntity.IsDeviceConnected = parent.IsConnected && entity.IsEnabled;
            serverEntity.BaseLoad = AppearanceSearchDevicesController.LoadPerDevice;

            if (!AppearanceSearchDevicesController.AnalyticEntities.ContainsKey(entity.Id))
                AppearanceSearchDevicesController.AnalyticEntities.Add(entity.Id, serverEntity);

            return;
        }
        private void RemoveEntity_(DeviceGid entityId)
        {
            AppearanceSearchDevicesController.AnalyticEntities.Remove(entityId);
        }

        /// <summary>
        /// A root is valid when it and its Id are non-null; no capability is checked here.
        /// </summary>
        private bool IsValidDeviceRoot_(IRootInfo root)
        {
            if (root == null)
                return false;

            if (root.Id == null)
                return false;
            
            return true;
        }
        /// <summary>
        /// Only entities of type AnyCamera are shown; a null entity makes this throw.
        /// </summary>
        private bool IsValidDeviceEntity_(IEntityInfo entity)
        {
            return entity.EntityType == EntityInfoType.AnyCamera;
        }


        /// <summary>
        /// On a failed result, shows a modal error box and closes the page; errors that are not
        /// failures are ignored.
        /// </summary>
        private void OnError_(object o, Error error)
        {
            if (ErrorUtil.IsFailure(error))
            {
                DialogManager.ShowModalMessageBox(
                    EagleClr.Localization.GetString("SetupPageLoadingFailedText"),
                    EagleClr.Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.Ok,
                    DialogManager.Icon.Error);
                Close();
            }
        }

        /// <summary>
        /// A root counts as remote when any camera under it reports remote server-side analytics.
        /// Example: roots A and B where A has such a camera leaves B after Except, giving true; if
        /// both are remote, or the input is empty, the result is false.
        /// </summary>
        private static bool HasLocalAnalyticSupportedDevices_(IEnumerable<IRootInfo> supportedDevices, ISystemCatalog systemCatalog)
        {
            List<IRootInfo> remoteDevices = new List<IRootInfo>();
            foreach (var root in supportedDevices)
            {
                if (ClusterOps.GetAllEntityInfosUnderRootInfo(root).OfType<IEntityInfoCamera>()
                            .Where(entityInfo => DeviceOps.HasRemoteServerSideAnalytics(entityInfo.Id, systemCatalog)).Any())
                {
                    remoteDevices.Add(root);
                }
            }

            return supportedDevices.Except(remoteDevices).Any();
        }
    }
}
