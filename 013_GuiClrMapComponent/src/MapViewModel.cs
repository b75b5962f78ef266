/*
 * Drives an embedded map page in three modes (Monitor, Edit and Create) and answers its data
 * requests with strings produced by m_mapSerializer from buildings, levels and outdoor devices.
 * The constructor picks a map server, validates its URL and sets MapUrl either to the URL for the
 * current mode or to an error page; every later mode switch regenerates MapUrl through
 * GenerateMapUrlForGivenMode. Edit and Create each remember the cluster they work on, and the
 * Query and Save methods read that cluster id and the mode to decide which data to load or
 * persist. Several methods dereference m_mapTreeMediator without a null check, so
 * AttachMapTreeMediator must run before editing, uploads or building removal. Dispose unsubscribes
 * from the system catalog and disposes the proxy, server finder and URL validator, after which the
 * browser-facing methods can no longer work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using CefSharp.Wpf;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.Helpers;
using GuiClr.Behaviours;
using GuiClr.Commands;
using GuiClr.Configs;
using GuiClr.Controls;
using GuiClr.MapComponent.CameraPreview;
using GuiClr.MapComponent.Helpers;
using GuiClr.MapComponent.Interfaces;
using GuiClr.MapComponent.Parser.Interfaces.Json;
using GuiClr.SystemTree.GeoReferencedTree;
using GuiClr.WpfBase.Enums;
using Localization = EagleClr.Localization;

namespace GuiClr.MapComponent
{
    /// <summary>
    /// Holds the map mode, the edit and create cluster ids and the save and exit flags that the
    /// command handlers and the page query methods share.
    /// </summary>
    public class MapViewModel : ProxyBase, IMapViewModel, IMapObserver, IMapDataObserver, IMapModeObservable, IDisposable
	{
        private readonly Logger m_logger = new Logger("GuiClr.MapComponent.MapViewModel");
        private readonly IDialogService m_dialogService;
        private readonly IDispatcherService m_dispatcherService;
        private readonly IMapAutoDevicePlacer m_mapAutoDevicePlacer;
        private readonly IMapObjectController m_mapObjectController;
        private readonly IMapHttpClient m_mapHttpClient;
        private readonly IMapEventLogger m_mapEventLogger;
        private readonly IMapSerializer m_mapSerializer;
        private readonly IOutdoorObjectDetector m_outdoorObjectDetector;
        /// <summary>
        /// Set by EnterMapEditingForCluster and cleared by ExitEditMode_; ResetMap_ and
        /// QueryInitDataEditing_ read it as the cluster being edited.
        /// </summary>
        private ClusterGid m_editingClusterId;
        /// <summary>
        /// Set by EnterMapCreationForCluster and cleared when Create mode is left;
        /// QueryInitDataCreation_ loads data for this cluster.
        /// </summary>
        private ClusterGid m_creationModeClusterId;
        private GuiManager m_guiManager;
        private ICameraInPanelHelper m_cameraInPanelHelper;
        private IMapTreeMediator m_mapTreeMediator;
        /// <summary>
        /// Read by SaveObjects together with IsSavingChanges; ExitEditMode_ clears it again.
        /// </summary>
        private bool m_isExitingEditMode;
        private MapMode m_mapMode;
        private bool m_isLoading;
        private bool m_isSiteViewEnabled;
        private IAppEndpoint m_serverEndpoint;
        private HashSet<string> m_certificateFingerprints;
        private IMapUrlValidator m_mapUrlValidator;
        private IMapServerFinder m_mapServerFinder;
        private IMapCommunicationProxy m_mapQueriesProxy;
        private string m_mapUrl;
        private readonly IDateTimeService m_dateTimeService;
        /// <summary>
        /// Recorded only when Edit mode is entered from another mode, so staying in Edit while
        /// switching clusters keeps the first time; RecordEditModeAnalyticsData_ measures against
        /// it.
        /// </summary>
        private DateTime m_timeEditModeEntered;
        /// <summary>
        /// Created only in the valid-URL branch of the constructor and used to build the URL for
        /// each mode.
        /// </summary>
        private ViewModelUrlHelper m_viewModelUrlHelper;
        /// <summary>
        /// At most one observer; AttachMapModeObserver refuses a second one until
        /// DetachMapModeObserver clears this.
        /// </summary>
        private IMapModeObserver m_seamlessObserver;

        /// <summary>
        /// Looks up a server and validates its URL during construction, so MapUrl, Certificates and
        /// ServerEndpoint are already set when the constructor returns.
        /// </summary>
        public MapViewModel(
            IMapCommunicationProxy mapQueriesProxy,
            IMapObjectController mapObjectController,
            IMapHttpClient mapHttpClient,
            IMapServerFinder mapServerFinder,
            IMapUrlValidator mapUrlValidation,
            IMapSerializer buildingSerializer,
            ICameraInPanelHelper cameraInPanelHelper,
            GuiManager guiManager,
            IDialogService dialogService,
            IMapEventLogger eventLogger,
            ICameraPreviewProxy cameraPreviewProxy,
            IOutdoorObjectDetector outdoorObjectDetector,
            IMapGuidanceOverlay mapGuidanceOverlay,
            IDispatcherService dispatcherService,
            IMapAutoDevicePlacer mapAutoDevicePlacer,
            IDateTimeService dateTimeService)
        {
            m_mapQueriesProxy = mapQueriesProxy;
            m_guiManager = guiManager;
            m_mapSerializer = buildingSerializer;
            m_mapUrlValidator = mapUrlValidation;
            m_mapHttpClient = mapHttpClient;
            m_cameraInPanelHelper = cameraInPanelHelper;
            m_mapServerFinder = mapServerFinder;
            m_outdoorObjectDetector = outdoorObjectDetector;
            MapGuidanceOverlay = mapGuidanceOverlay;
            m_dispatcherService = dispatcherService ?? throw new ArgumentNullException(nameof(dispatcherService));
            m_mapAutoDevicePlacer = mapAutoDevicePlacer ?? throw new ArgumentNullException(nameof(mapAutoDevicePlacer));
            m_dateTimeService = dateTimeService ?? throw new ArgumentNullException(nameof(dateTimeService));

            // The mode is set before the switch below so the first generated URL is the Monitor
            // one.
            m_mapMode = MapMode.Monitor;

            var validIpServer = m_mapServerFinder.FindOptimalServer();
            var serverSanitizationResultMap = m_mapUrlValidator.ValidateMapUrl(validIpServer);
            // Starts as an empty set so the invalid-URL branch still leaves a non-null
            // Certificates value.
            Certificates = new HashSet<string>();

            switch (serverSanitizationResultMap)
            {
                case ValidUrlResult validUrlResult:
                    m_viewModelUrlHelper = new ViewModelUrlHelper(validUrlResult);
                    GenerateMapUrlForGivenMode(m_mapMode);

                    // The null-conditional chain passes null when the server has no Id or no
                    // cluster gid.
                    Certificates = ClusterOps.GetKnownCertificatesFromUuid(validIpServer.Id?.ToClusterGid?.UuidString());
                    // FirstOrDefault leaves ServerEndpoint null when the server has no secure
                    // endpoints.
                    ServerEndpoint = validIpServer.SecureEndpoints.FirstOrDefault();
                    break;

                case InvalidUrlResult invalidUrlResult:
                    // Friendly URL Error. Set an error page.
                    MapUrl = invalidUrlResult.Result;
                    break;
            }

            ShowDevToolsCommand = new DelegateCommand(ShowDevTools_);
            ShowLogCommand = new DelegateCommand(ShowLog_);
            PlaceAllDevicesCommand = new AwaitableDelegateCommand(PlaceAllDevices_);
            RemoveAllDevicesCommand = new AwaitableDelegateCommand(RemoveAllDevices_);
            // The setting is read through the static GuiManager.Instance rather than the injected
            // guiManager.
            ShouldShowDevToolsButton = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.ShowMapDevToolsButton);

            m_mapObjectController = mapObjectController;

            DragAndDropCameraCommand = new AwaitableDelegateCommand<object>(DropExecuted_);
            MonitorMapCommand = new AwaitableDelegateCommand(MonitorMap_);
            ResetMapCommand = new AwaitableDelegateCommand(ResetMap_);
            m_dialogService = dialogService ?? throw new ArgumentNullException("DialogService not provided.");
            m_mapEventLogger = eventLogger ?? throw new ArgumentNullException("EventLogger not provided.");
            CameraPreviewProxy = cameraPreviewProxy ?? throw new ArgumentNullException("CameraPreviewProxy not provided.");
            // This handler stays subscribed until Dispose removes it, so the catalog keeps this
            // instance alive until then.
            m_guiManager.SystemCatalog.AuthenticatedClustersChanged += ReloadMapOnAuthenticatedClustersChange;
        }

        public string MapUrl
        {
            get => m_mapUrl;
            set => SetValue_(ref m_mapUrl, value, nameof(MapUrl));
        }

        public bool IsLoading
        {
            get => m_isLoading;
            // ResetMap_ sets this to true.
            set => SetValue_(ref m_isLoading, value, () => IsLoading);
        }

        public bool IsSiteViewEnabled
        {
            get => m_isSiteViewEnabled;

            set
            {
                // The tracking event below is recorded on every assignment, whether or not
                // SetValue_ changed the value.
                SetValue_(ref m_isSiteViewEnabled, value, nameof(IsSiteViewEnabled));
                var viewAction = m_isSiteViewEnabled ? DataTrackingActions.FloorplansViewStart : DataTrackingActions.FloorplansViewStop;
                m_guiManager.DataTrackingFacade.RecordEvent(viewAction, DataTrackingCategories.Maps);
            }
        }

        public HashSet<string> Certificates
        {
            get => m_certificateFingerprints;
            set => SetValue_(ref m_certificateFingerprints, value, () => Certificates);
        }

        public IAppEndpoint ServerEndpoint
        {
            get => m_serverEndpoint;
            set => SetValue_(ref m_serverEndpoint, value, () => ServerEndpoint);
        }

        public bool ShouldShowDevToolsButton { get; }

        public bool IsEditingMap => m_mapMode == MapMode.Edit;

        public bool IsCreatingMap => m_mapMode == MapMode.Create;

        
        public MapMode MapMode
        {
            get => m_mapMode;
            // Only the two derived flag names are passed, so bindings on IsEditingMap and
            // IsCreatingMap refresh whenever the mode changes.
            set => SetValue_(ref m_mapMode, value, nameof(IsEditingMap), nameof(IsCreatingMap));
        }

        public ICameraPreviewProxy CameraPreviewProxy { get; }

        /// <summary>
        /// Assigned from outside; SaveObjects reads it to decide whether a successful save should
        /// also leave Edit mode.
        /// </summary>
        public bool IsSavingChanges { get; set; }

        public IMapGuidanceOverlay MapGuidanceOverlay { get; set; }

        public DelegateCommand ShowDevToolsCommand { get; }
        private void ShowDevTools_()
        {
            m_mapQueriesProxy.ShowDevTools();
        }

        public DelegateCommand ShowLogCommand { get; }
        private void ShowLog_()
        {
            m_dialogService.ShowNonModal(m_mapEventLogger);
        }

        public AwaitableDelegateCommand PlaceAllDevicesCommand { get; }
        /// <summary>
        /// ConfigureAwait(true) resumes on the captured context before the browser reload, and the
        /// reload lets the page request the changed device positions again.
        /// </summary>
        private async Task PlaceAllDevices_()
        {
            await m_mapAutoDevicePlacer.ScatterDevicesOnMap().ConfigureAwait(true);
            m_mapQueriesProxy.ReloadBrowser();
        }

        public AwaitableDelegateCommand RemoveAllDevicesCommand { get; }
        private async Task RemoveAllDevices_()
        {
            // Same pattern as PlaceAllDevices_: change the stored placements first, then reload
            // the browser.
            await m_mapAutoDevicePlacer.RemoveAllDevicesFromMap().ConfigureAwait(true);
            m_mapQueriesProxy.ReloadBrowser();
        }

        public AwaitableDelegateCommand<object> DragAndDropCameraCommand { get; }
        /// <summary>
        /// Drops are ignored outside Edit mode and unless the payload carries an IMapDraggableItem
        /// in the Serializable format. For a device, the tree mediator hears of the drag with the
        /// root device gid; if the page rejects the drop, it is told the drag is complete, and a
        /// successful drop only records analytics.
        /// </summary>
        private async Task DropExecuted_(object args)
        {
            if (!IsEditingMap)
            {
                return;
            }

            if (args is DropArgs dropArgs)
            {
                if (dropArgs.DragData.GetData(DataFormats.Serializable) is IMapDraggableItem draggedEntity)
                {
                    DeviceGid draggedDeviceGid = null;
                    if (draggedEntity.GidForDragging is DeviceGid deviceGid)
                    {
                        draggedDeviceGid = deviceGid;
                        m_mapTreeMediator?.NotifyOnDragStartedForDevice(deviceGid.ToRootDeviceGid);
                    }
                    var dropPoint = dropArgs.DroppedPointRelativeToDropElement;
                    var data = m_mapSerializer.SerializeDraggedEntity(draggedEntity, dropPoint);
                    // The page decides whether the drop succeeded; the returned flag picks the
                    // analytics path or the drag-complete notification below.
                    var isSuccessful = await m_mapQueriesProxy?.OnDrop(data);
                    if (isSuccessful)
                    {
                        await m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.FloorplansDragAndDrop, DataTrackingCategories.Maps);
                    }
                    else if (draggedDeviceGid != null)
                    {
                        m_mapTreeMediator?.NotifyOnDragCompleteForDevice(draggedDeviceGid.ToRootDeviceGid);
                    }
                }
            }
        }

        public AwaitableDelegateCommand MonitorMapCommand { get; 
        }

        /// <summary>
        /// In Create mode the user is asked to confirm; Cancel leaves everything unchanged. Any
        /// other mode, Monitor included, goes through ExitEditMode_.
        /// </summary>
        private async Task MonitorMap_()
        {
            if (IsCreatingMap)
            {
                if (m_dialogService.ShowModalMessageBox(Localization.GetString("MapExitCreateModeConfirmationText"),
                        Localization.GetString("MapExitCreateModeConfirmationHeader"),
                        DialogManager.Buttons.OkCancel, DialogManager.Icon.Query))
                {
                    // User opted to exit
                    MapMode = MapMode.Monitor;
                    // Clearing the creation cluster id before regenerating the URL makes
                    // IsCreationModeForCluster false for every cluster from here on.
                    m_creationModeClusterId = null;
                    // Clear internal map data
                    m_seamlessObserver?.NotifyExitCreationMode();
                    // Send notification not to display site selector
                    m_mapTreeMediator?.NotifyExitCreationMode();

                    GenerateMapUrlForGivenMode(MapMode);
                }

                return;
            }

            // The flag is raised just before ExitEditMode_, which clears it again as its first
            // steps.
            m_isExitingEditMode = true;
            ExitEditMode_();
        }

        public AwaitableDelegateCommand ResetMapCommand { get; }
        /// <summary>
        /// Returns true only when the user confirms. All map objects of the cluster being edited
        /// are removed, the tree mediator is told the site view changed, and the browser reloads to
        /// show the emptied map.
        /// </summary>
        private async Task<bool> ResetMap_()
        {
            if (m_dialogService.ShowModalMessageBox(Localization.GetString("MapResetMapDialogText"),
                    Localization.GetString("MapResetMapDialogHeader"),
                    DialogManager.Buttons.OkCancel, DialogManager.Icon.Query))
            {
                IsLoading = true;

                await m_mapObjectController.RemoveAllMapObjectsFromCluster(m_editingClusterId);
                m_mapTreeMediator?.NotifySiteViewChangedForCluster(m_editingClusterId);

                m_mapQueriesProxy.ReloadBrowser();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both lists are ignored; any change to authenticated clusters reloads the whole map.
        /// </summary>
        private void ReloadMapOnAuthenticatedClustersChange(IEnumerable<ClusterInfo> pAddedClusters, IEnumerable<ClusterGid> pRemovedClusters)
        {
            m_mapQueriesProxy.ReloadBrowser();
        }

        /// <summary>
        /// Order matters: flags are cleared, the mediator finishes editing, the mode becomes
        /// Monitor and the cluster id is dropped before the edit-time analytics run and the Monitor
        /// URL is generated.
        /// </summary>
        private void ExitEditMode_()
        {
            IsSavingChanges = false;
            m_isExitingEditMode = false;
            m_mapTreeMediator?.FinishEditing();
            MapMode = MapMode.Monitor;
            m_editingClusterId = null;

            RecordEditModeAnalyticsData_();
            GenerateMapUrlForGivenMode(MapMode);
        }

        /// <summary>
        /// Fills the caller's lists in place with all buildings and all outdoor devices, then lets
        /// the guidance overlay decide whether an empty-map message is needed.
        /// </summary>
        private async Task QueryInitDataMonitoring_(List<IBuilding> buildings, List<IGeoLocatedEntity> outdoorDevices)
        {
            var buildingObjects = await m_mapObjectController.GetBuildingsAsync().ConfigureAwait(true);
            buildings.AddRange(buildingObjects);

            var outdoorObjects = await m_outdoorObjectDetector.RetrieveOutdoorDevicesAsync().ConfigureAwait(true);
            outdoorDevices.AddRange(outdoorObjects);
            MapGuidanceOverlay.ShowMessageForEmptyMonitorModeMap(buildings, outdoorDevices);
        }

        /// <summary>
        /// Like the monitoring variant, but buildings and outdoor devices are limited to the
        /// cluster in m_editingClusterId.
        /// </summary>
        private async Task QueryInitDataEditing_(List<IBuilding> buildings, List<IGeoLocatedEntity> outdoorDevices)
        {
            var buildingObjects = await m_mapObjectController.GetBuildingsFromCluster(m_editingClusterId).ConfigureAwait(true);
            buildings.AddRange(buildingObjects);

            var editingCluster = m_guiManager.SystemCatalog.GetCluster(m_editingClusterId);
            var outdoorObjects = await m_outdoorObjectDetector.RetrieveOutdoorDevicesForClusterAsync(editingCluster).ConfigureAwait(true);
            outdoorDevices.AddRange(outdoorObjects);
            MapGuidanceOverlay.ShowMessageForEmptyEditModeMap(buildings, outdoorDevices);
        }

        /// <summary>
        /// Uses the creation cluster id but the same empty-map message as Edit mode.
        /// </summary>
        private async Task QueryInitDataCreation_(List<IBuilding> buildings, List<IGeoLocatedEntity> outdoorDevices)
        {
            var buildingObjects = await m_mapObjectController.GetBuildingsFromCluster(m_creationModeClusterId).ConfigureAwait(true);
            buildings.AddRange(buildingObjects);

            var editingCluster = m_guiManager.SystemCatalog.GetCluster(m_creationModeClusterId);
            var outdoorObjects = await m_outdoorObjectDetector.RetrieveOutdoorDevicesForClusterAsync(editingCluster).ConfigureAwait(true);
            outdoorDevices.AddRange(outdoorObjects);
            MapGuidanceOverlay.ShowMessageForEmptyEditModeMap(buildings, outdoorDevices);
        }

        /// <summary>
        /// An iterator, so nothing is deserialized until the result is enumerated. Each enumeration
        /// deserializes the strings again, and a call such as Any() deserializes only the first
        /// string.
        /// </summary>
        private IEnumerable<IJsonLevelEntity> DeserializeJsonEntities_(IEnumerable<string> jsonStrings)
        {
            foreach (var jsonString in jsonStrings)
            {
                yield return m_mapSerializer.DeserializeLevelEntity(jsonString);
            }
        }

        /// <summary>
        /// Lazy in the same way as DeserializeJsonEntities_.
        /// </summary>
        private IEnumerable<IJsonEntityCone> DeserializeJsonEntityCone_(IEnumerable<string> jsonEntityConeStrings)
        {
            foreach (var jsonEntityConeString in jsonEntityConeStrings)
            {
                yield return m_mapSerializer.DeserializeEntityCone(jsonEntityConeString);
            }
        }

        /// <summary>
        /// Only the first entity decides the path for the whole batch; for example, a first entity
        /// with empty LevelId and BuildingId gives true even if later entities have both set. The
        /// sequence must not be empty, because the first element is dereferenced.
        /// </summary>
        private bool IsSavingCamerasWithoutLevel_(IEnumerable<IJsonLevelEntity> jsonLevelEntities)
        {
            var deserializedCameraPropertiesInfo = jsonLevelEntities.FirstOrDefault();
            return string.IsNullOrEmpty(deserializedCameraPropertiesInfo.Properties.LevelId) &&
                   string.IsNullOrEmpty(deserializedCameraPropertiesInfo.Properties.BuildingId);
        }

        /// <summary>
        /// MapUrl is the only state changed here; the URL depends solely on the mode passed in.
        /// </summary>
        private void GenerateMapUrlForGivenMode(MapMode modeSelected)
        {
            MapUrl = m_viewModelUrlHelper.UrlExtensionForMode(modeSelected);
        }

        /// <summary>
        /// Returns true only when exactly one level of the building holds the device and that level
        /// holds exactly one matching entity. SingleOrDefault throws InvalidOperationException when
        /// more than one level or entity matches, and ShowDeviceOnMap catches that.
        /// </summary>
        private bool FindLevelContainingDevice_(IBuilding building, DeviceGid deviceGid, out ILevel levelContainingDevice,
            out IGeoLocatedEntity geoLocatedEntity)
        {
            levelContainingDevice = building.LevelInfos.SingleOrDefault(levelInfo => levelInfo.Level.Entities
                    .Any(entity => DeviceOps.DoesDeviceGidMatchGeoLocatedEntity(deviceGid, entity)))?.Level;

            geoLocatedEntity = levelContainingDevice?.Entities.SingleOrDefault(entity =>
                DeviceOps.DoesDeviceGidMatchGeoLocatedEntity(deviceGid, entity));

            return levelContainingDevice != null && geoLocatedEntity != null;
        }

        /// <summary>
        /// The time spent in Edit comes from m_timeEditModeEntered and the current time of
        /// m_dateTimeService; it is sent as its ToString() text under the edit-mode loaded-time
        /// tag.
        /// </summary>
        private void RecordEditModeAnalyticsData_()
        {
            var tagValue = m_dateTimeService.Subtract(m_timeEditModeEntered, m_dateTimeService.Now);
            var analyticData = new Dictionary<string, string>
            {
                { DataTrackingTags.MapEditModeLoadedTime.ToString(), tagValue.ToString() }
            };

            m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.FloorplansEditStop, analyticData, DataTrackingCategories.Maps);
        }

        /// <summary>
        /// Counts the loaded level's entities, using 0 when Entities is null, and records the count
        /// with the level-loaded event.
        /// </summary>
        private async Task RecordMapLoadLevelAnalyticData_(IBuildingLevelInfo targetLevelInfo)
        {
            var objectsCountAfterLevelLoaded = targetLevelInfo.Level.Entities?.Count() ?? 0;
            var analyticData = new Dictionary<string, string>
            {
                { DataTrackingTags.NumberObjectsLevelLoaded.ToString(), objectsCountAfterLevelLoaded.ToString() }
            };

            await m_guiManager.DataTrackingFacade
                .RecordEvent(DataTrackingActions.FloorplansLevelLoaded, analyticData, DataTrackingCategories.Maps)
                .ConfigureAwait(true);
        }

        /// <summary>
        /// The cluster's building cache is refreshed before the tree and browser reload, so both
        /// see the new floor plan. m_mapTreeMediator must already be attached.
        /// </summary>
        public async Task FloorPlanUploaded(ClusterGid clusterId)
        {
            await m_mapObjectController.UpdateBuildingsCacheForCluster(clusterId).ConfigureAwait(true);
            m_mapTreeMediator.NotifySiteViewChangedForCluster(clusterId);
            m_mapQueriesProxy.ReloadBrowser();
        }

        public void AttachBrowserToProxy(IWpfWebBrowser browser)
        {
            m_mapQueriesProxy.AttachBrowser(browser);   
        }

        /// <summary>
        /// Safe to call twice because of the null checks. It unsubscribes from the catalog,
        /// detaches the mode observer and disposes the proxy, server finder and URL validator.
        /// </summary>
        public void Dispose()
        {
            if (m_guiManager != null)
            {
                m_guiManager.SystemCatalog.AuthenticatedClustersChanged -= ReloadMapOnAuthenticatedClustersChange;

            }

            DetachMapModeObserver();

            m_guiManager = null;
            m_cameraInPanelHelper = null;

            m_mapServerFinder?.Dispose();
            m_mapServerFinder = null;

            m_mapUrlValidator?.Dispose();
            m_mapUrlValidator = null;

            m_mapQueriesProxy?.Dispose();
            m_mapQueriesProxy = null;
        }

        /// <summary>
        /// True when at least one given id equals the FmtId of a building in the cluster. For
        /// example, buildings {"A","B"} and ids {"C","B"} give true; a cluster with no buildings
        /// gives false without looking at the ids.
        /// </summary>
        public async Task<bool> HasMatchingBuildingFmtIdsForCluster(ClusterGid clusterId, IEnumerable<string> fmtIds)
        {
            List<IBuilding> clusterBuildingObjects =
                await m_mapObjectController.GetBuildingsFromCluster(clusterId).ConfigureAwait(true);
            
            if (!clusterBuildingObjects.Any())
            {
                return false;
            }

            var buildingFmtIds = clusterBuildingObjects.Select(item => item.FmtId);
            return fmtIds.Where(item => buildingFmtIds.Contains(item)).Any();
        }

        public bool IsEditingCluster(ClusterGid clusterId)
        {
            return m_editingClusterId == clusterId;
        }

        public bool IsCreationModeForCluster(ClusterGid clusterId)
        {
            return m_creationModeClusterId == clusterId;
        }

        /// <summary>
        /// Returns false only when the user refuses to leave Create mode. If the map is already in
        /// Edit mode, only the browser reloads; the URL and entry time stay as they were, and the
        /// new cluster id below replaces the old one. m_mapTreeMediator must be attached.
        /// </summary>
        public bool EnterMapEditingForCluster(ClusterGid clusterId)
        {
            if (IsCreatingMap)
            {
                if (m_dialogService.ShowModalMessageBox(Localization.GetString("MapExitCreateModeConfirmationText"),
                        Localization.GetString("MapExitCreateModeConfirmationHeader"),
                        DialogManager.Buttons.OkCancel, DialogManager.Icon.Query))
                {
                    // The mode is still Create at this point; the check below sees IsEditingMap as
                    // false and switches to Edit.
                    m_creationModeClusterId = null;
                    m_mapTreeMediator?.NotifyExitCreationMode();
                }
                else
                {
                    return false;
                }
            }

            if (IsEditingMap)
            {
                m_mapQueriesProxy.ReloadBrowser();
            }
            else
            {
                MapMode = MapMode.Edit;
                m_timeEditModeEntered = m_dateTimeService.Now;
                GenerateMapUrlForGivenMode(MapMode);
            }

            m_editingClusterId = clusterId;
            m_mapTreeMediator.EditCluster(m_editingClusterId);

            return true;
        }

        /// <summary>
        /// Leaving Edit first records its analytics. The creation cluster id is set before the
        /// Create URL is generated and the mediator is notified.
        /// </summary>
        public void EnterMapCreationForCluster(ClusterGid clusterId)
        {
            if (IsEditingMap)
            {
                m_isExitingEditMode = true;
                ExitEditMode_();
            }

            MapMode = MapMode.Create;

            MapGuidanceOverlay.AcknowledgeGuidanceText();
            m_mapQueriesProxy.ReloadBrowser();
            m_creationModeClusterId = clusterId;
            GenerateMapUrlForGivenMode(MapMode);
            m_mapTreeMediator?.NotifyEnterCreationMode(m_creationModeClusterId);
        }

        public void AttachMapTreeMediator(IMapTreeMediator mapTreeMediator)
        {
            m_mapTreeMediator = mapTreeMediator;
        }

        public async Task<string> QueryInitData()
        {
            // Computed before the branches so the serializer knows whether the data is meant for
            // editing, which is the case in both Edit and Create.
            var isEditingOrCreating = IsEditingMap || IsCreatingMap;
            var buildings = new List<IBuilding>();
            var outdoorDevices = new List<IGeoLocatedEntity>();
            if (IsEditingMap)
            {
                await QueryInitDataEditing_(buildings, outdoorDevices).ConfigureAwait(true);
            }
            else if (IsCreatingMap)
            {
                await QueryInitDataCreation_(buildings, outdoorDevices).ConfigureAwait(true);
            }
            else
            {
                await QueryInitDataMonitoring_(buildings, outdoorDevices).ConfigureAwait(true);
            }
            
            var data = m_mapSerializer.SerializeBuildings(buildings, isEditingOrCreating);
            return data;
        }

        /// <summary>
        /// Returns an empty string when the building or level is not found or the level is not an
        /// IMapLevel. The level's cluster is resolved from its gid so the floor plan loads from the
        /// right cluster, and analytics run only when the level has an entity list.
        /// </summary>
        public async Task<string> QueryLevelFloorplan(string buildingId, string levelId)
        {
            var targetBuilding = await m_mapObjectController.GetBuildingByBuildingIdString(buildingId).ConfigureAwait(true);
            var targetLevelInfo = targetBuilding?.LevelInfos?.FirstOrDefault(levelInfo => levelInfo.Level?.FmtId == levelId);
            var levelFloorplanData = "";

            if (targetLevelInfo?.Level is IMapLevel mapLevel)
            {
                var cluster = m_guiManager.SystemCatalog.GetCluster(mapLevel.LevelGid.ToClusterGid);
                levelFloorplanData = await mapLevel.LoadFloorplanData(m_mapHttpClient, cluster).ConfigureAwait(true);

                if (targetLevelInfo.Level.Entities != null)
                {
                    await RecordMapLoadLevelAnalyticData_(targetLevelInfo).ConfigureAwait(true);
                }
            }
            else
            {
                m_logger.Debug("No level found when load requested for {0} building and {1} level!", buildingId, levelId);
            }

            return levelFloorplanData;
        }

        /// <summary>
        /// Same lookup as QueryLevelFloorplan, but loads the floor plan's source data.
        /// </summary>
        public async Task<string> QuerySource(string buildingId, string levelId)
        {
            var targetBuilding = await m_mapObjectController.GetBuildingByBuildingIdString(buildingId).ConfigureAwait(true);
            var targetLevelInfo = targetBuilding?.LevelInfos?.FirstOrDefault(levelInfo => levelInfo.Level?.FmtId == levelId);
            var levelSourceData = "";

            if (targetLevelInfo?.Level is IMapLevel mapLevel)
            {
                var cluster = m_guiManager.SystemCatalog.GetCluster(mapLevel.LevelGid.ToClusterGid);
                levelSourceData = await mapLevel.LoadFloorplanSourceData(m_mapHttpClient, cluster).ConfigureAwait(true);

                if (targetLevelInfo.Level.Entities != null)
                {
                    await RecordMapLoadLevelAnalyticData_(targetLevelInfo).ConfigureAwait(true);
                }
            }
            else
            {
                m_logger.Debug("No level found when load requested for {0} building and {1} level!", buildingId, levelId);
            }

            return levelSourceData;
        }

        /// <summary>
        /// Returns a JSON object with an empty objects array when the building lookup or the level
        /// match throws InvalidOperationException, which Single does for zero or several levels
        /// with the id.
        /// </summary>
        public async Task<string> QueryObjectsForBuildingAndLevel(string buildingId, string levelId)
        {
            IBuilding building = null;
            ILevel level = null;

            try
            {
                building = await m_mapObjectController.GetBuildingByBuildingIdString(buildingId).ConfigureAwait(true);
            
            }
            catch (InvalidOperationException ex)
            {
                m_logger.Debug($"More than one building or no building satisfies the id {buildingId}", ex.Message);

                return "{\"objects\" : []}";
            }

            try
            {
                level = building.LevelInfos.Single(item => item.Level.FmtId == levelId).Level;
            }
            catch (InvalidOperationException ex)
            {
                m_logger.Debug($"More than one level or no level satisfies the id {levelId}", ex.Message);
                return "{\"objects\" : []}";
            }

            return m_mapSerializer.SerializeLevelEntities(building, level);
        }

        /// <summary>
        /// Always lists every outdoor device, whatever the mode or cluster.
        /// </summary>
        public async Task<string> QueryObjectsNoLevel()
        {
            var outdoorDevices = await m_outdoorObjectDetector.RetrieveOutdoorDevicesAsync().ConfigureAwait(true);
            return m_mapSerializer.SerializeOutdoorEntities(outdoorDevices);
        }

        public string QueryClusterInfos()
        {
            List<ClusterInfo> clusterInfos = m_mapObjectController.GetClusterInfos();
            return m_mapSerializer.SerializeSites(clusterInfos);
        }

        /// <summary>
        /// Returns false for a null list, a list with no strings (other element types are skipped
        /// by OfType), a failure while reading the first entity, or an ArgumentException while
        /// updating. On success, the map leaves Edit mode only when IsSavingChanges and the exiting
        /// flag are both set; otherwise both are cleared.
        /// </summary>
        public async Task<bool> SaveObjects(List<object> objects)
        {
            if (objects == null)
            {
                m_logger.Error("Invalid list of objects to save.");
                return false;
            }

            var jsonStrings = objects.OfType<string>();
            if (!jsonStrings.Any())
            {
                m_logger.Error("Empty list of objects to save.");
                return false;
            }

            IEnumerable<IJsonLevelEntity> deserializedEntities;
            try
            {
                // Because the iterator is lazy, only the first string is deserialized inside this
                // try; the rest are deserialized when the controller enumerates them.
                deserializedEntities = DeserializeJsonEntities_(jsonStrings);
                if (deserializedEntities == null ||
                    !deserializedEntities.Any())
                {
                    throw new ArgumentException("No valid objects to deserialize when saving.");
                }
            }
            catch (Exception ex)
            {
                m_logger.Error(ex.Message);
                return false;
            }

            try
            {
                // The first entity picks between saving devices without a level and saving level
                // devices for the whole batch.
                var isSavingCamerasWithoutLevel = IsSavingCamerasWithoutLevel_(deserializedEntities);
                if (isSavingCamerasWithoutLevel)
                {
                    await m_mapObjectController.UpdateDevicesWithoutLevel(deserializedEntities).ConfigureAwait(true);
                }
                else
                {
                    await m_mapObjectController.UpdateLevelDevices(deserializedEntities).ConfigureAwait(true);
                }
            }
            catch (ArgumentException ex)
            {
                m_logger.Error(ex.Message);
                return false;
            }

            // Example: IsSavingChanges true with the exiting flag true leaves Edit mode; any other
            // combination only resets both flags.
            if (IsSavingChanges && m_isExitingEditMode)
            {
                ExitEditMode_();
            }
            else
            {
                IsSavingChanges = false;
                m_isExitingEditMode = false;
            }

            return true;
        }

        /// <summary>
        /// Applies the same null, empty and first-element checks as SaveObjects, but reports
        /// failures only through the log. Exceptions thrown by UpdateEntitiesFovs are not caught
        /// here.
        /// </summary>
        public async Task SaveFov(List<object> coneObjects)
        {
            if (coneObjects == null)
            {
                m_logger.Error("Invalid list of objects to save.");
                return;
            }

            var jsonStrings = coneObjects.OfType<string>();
            if (!jsonStrings.Any())
            {
                m_logger.Error("Empty list of objects to save.");
                return;
            }

            IEnumerable<IJsonEntityCone> deserializedEntityCones;
            try
            {
                deserializedEntityCones = DeserializeJsonEntityCone_(jsonStrings);
                if (deserializedEntityCones == null ||
                    !deserializedEntityCones.Any())
                {
                    throw new ArgumentException("No valid objects to deserialize when saving.");
                }
            }
            catch (Exception ex)
            {
                m_logger.Error(ex.Message);
                return;
            }

            await m_mapObjectController.UpdateEntitiesFovs(deserializedEntityCones).ConfigureAwait(true);
        }

        /// <summary>
        /// The JSON strings go to the controller as they are, without being deserialized here; the
        /// event is recorded after the removal completes.
        /// </summary>
        public async Task RemoveObjects(List<object> objects)
        {
            if (objects == null)
            {
                m_logger.Error("Invalid list of objects to be removed");
                return;
            }

            var jsonStrings = objects.OfType<string>();
            if (!jsonStrings.Any())
            {
                m_logger.Error("Empty list of objects to remove.");
                return;
            }

            await m_mapObjectController.RemoveDevicesFromLevel(jsonStrings.ToList()).ConfigureAwait(true);
            await m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.FloorplansDeleteRequested, DataTrackingCategories.Maps).ConfigureAwait(true);
        }

        /// <summary>
        /// Ids that MapUtils cannot resolve to an available device are ignored without recording
        /// analytics.
        /// </summary>
        public async Task HandleObjectClick(string deviceId)
        {
            var device = MapUtils.GetAvailableDeviceFromString(deviceId);
            if (device == null)
            {
                return;
            }

            CameraPreviewProxy.HandleCameraPreview(device);
            await m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.FloorplansObjectClicked, DataTrackingCategories.Maps).ConfigureAwait(true);
        }

        public async Task HandleObjectDoubleClick(string deviceId)
        {
            var device = MapUtils.GetAvailableDeviceFromString(deviceId);
            if (device == null)
            {
                return;
            }

            // A double click shows the device in the current window's panel.
            m_cameraInPanelHelper.ShowDeviceInPanel(device, shouldShowInNewWindow: false);
            await m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.FloorplansObjectDbClicked, DataTrackingCategories.Maps).ConfigureAwait(true);
        }

        /// <summary>
        /// The confirmation and error dialogs run through m_dispatcherService. Returns true only
        /// when the building exists, the user confirms and the controller reports Success; the
        /// browser is not reloaded here.
        /// </summary>
        public async Task<bool> RemoveBuilding(string buildingId)
        {

            IBuilding building = m_mapObjectController.GetBuildingFromFmtId(buildingId);
            if (building != null)
            {
                if (
                    !m_dispatcherService.ExecuteWithDispatcher(() => m_dialogService.ShowModalMessageBox(
                        Localization.GetString("MapDeleteBuildingDialogText") % building.Name,
                        Localization.GetString("MapDeleteBuildingDialogHeader"),
                        DialogManager.Buttons.OkCancel, DialogManager.Icon.Query)))
                {
                    return false;
                }
                Error removeError = await m_mapObjectController.RemoveBuilding(building).ConfigureAwait(true);
                if (removeError != Error.Success)
                {
                    // Only this error gets its own warning dialog; other errors simply return
                    // false.
                    if (removeError == Error.DeleteBuildingFmtMultipleBuildingReference)
                    {
                        m_dispatcherService.ExecuteWithDispatcher(() => m_dialogService.ShowModalMessageBox(
                            Localization.GetString("MapDeleteBuildingDeleteRemoveCamerasDialogText") % building.Name,
                            Localization.GetString("MapDeleteBuildingDialogHeader"),
                            DialogManager.Buttons.Ok, DialogManager.Icon.Warning));
                    }
                    return false;
                }

                // The cluster comes from the removed building's gid, and m_mapTreeMediator must be
                // attached.
                ClusterGid clusterId = building.BuildingGid.ToClusterGid;
                m_mapTreeMediator.NotifySiteViewChangedForCluster(clusterId);
                return true;
            }

            m_logger.Error("Building could not be deleted because it doesn't exist.");
            return false;
        }

        /// <summary>
        /// Outdoor devices are checked first and serialized with empty building and level ids;
        /// otherwise the first building in the device's cluster whose level holds the device is
        /// used. If nothing matches, the empty string is still sent to the page.
        /// </summary>
        public async Task ShowDeviceOnMap(DeviceGid deviceGid)
        {
            var showInMapData = string.Empty;
            var buildings = await m_mapObjectController.GetBuildingsFromCluster(deviceGid.ToClusterGid).ConfigureAwait(true);
            var outdoorDevices = await m_outdoorObjectDetector.RetrieveOutdoorDevicesAsync().ConfigureAwait(true);
            try
            {
                var outdoorDevice =
                    outdoorDevices.SingleOrDefault(entity =>
                        DeviceOps.DoesDeviceGidMatchGeoLocatedEntity(deviceGid, entity));
                if (outdoorDevice != null)
                {
                    showInMapData =
                        m_mapSerializer.SerializeShowInMapEntity("", "", outdoorDevice.Gid.ToString());
                }
                else
                {
                    foreach (var building in buildings)
                    {
                        if (FindLevelContainingDevice_(building, deviceGid, out var levelContainingDevice,
                                out var geoLocatedEntity))
                        {
                            showInMapData = m_mapSerializer.SerializeShowInMapEntity(building.FmtId,
                                levelContainingDevice.FmtId, geoLocatedEntity.Gid.ToString());
                            break;
                        }
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                // Reached when SingleOrDefault finds the device twice, either among outdoor
                // devices or within one building's levels.
                m_logger.Error("Device could not be navigated because it appears on multiple levels.", ex.Message);
                return;
            }

            var isSuccessful = await m_mapQueriesProxy?.OnShowInMap(showInMapData);
            if (isSuccessful)
            {
                await m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.FloorplansShowOnMap, DataTrackingCategories.Maps).ConfigureAwait(true);
            }
        }

        public async Task ShowBuildingOnMap(MapBuildingGid buildingGid, MapLevelGid levelGid)
        {
            // This is the only method here that checks the proxy for null before using it.
            if (m_mapQueriesProxy == null)
            {
                m_logger.Error("Map communication proxy is not available");
                return;
            }

            var buildings = await m_mapObjectController.GetBuildingsFromCluster(buildingGid.ToClusterGid).ConfigureAwait(true);

            try
            {
                // Single throws InvalidOperationException when the building or level matches zero
                // or several entries; the catch below logs that. The entity id is empty so the
                // page shows the level without a device.
                var building = buildings.Single(item => item.BuildingGid == buildingGid);
                var level = building.LevelInfos.Single(levelInfo => levelInfo.Level?.LevelGid == levelGid);
                var showInMapData = m_mapSerializer.SerializeShowInMapEntity(building.FmtId, level.Level.FmtId, "");
                var isSuccessful = await m_mapQueriesProxy.OnShowInMap(showInMapData);
                if (isSuccessful)
                {
                    await m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.FloorplansShowOnMap, DataTrackingCategories.Maps).ConfigureAwait(true);
                }
            }
            catch (InvalidOperationException)
            {
                m_logger.Error("Failed to locate building on map, invalid building object");
            }
        }

        /// <summary>
        /// When the user refuses to leave create mode, edit mode is not entered and the reset
        /// does not run.
        /// </summary>
        public async Task<bool> EnterEditAndReset(ClusterGid clusterId)
        {
            // ResetMap_ asks for its own confirmation, so the user can still decline there, which
            // returns false with the map left in Edit mode for the cluster.
            if (!EnterMapEditingForCluster(clusterId))
            {
                return false;
            }
            return await ResetMap_();
        }

        /// <summary>
        /// Throws NotSupportedException when an observer is already attached; call
        /// DetachMapModeObserver first to replace it.
        /// </summary>
        public void AttachMapModeObserver(IMapModeObserver mapObserver)
        {
            if (m_seamlessObserver != null)
            {
                throw new NotSupportedException("Attempt to bind new Map Mode Observer when observer is already present.");
            }

            m_seamlessObserver = mapObserver;
        }

        /// <summary>
        /// Also called from Dispose; clearing an absent observer has no effect.
        /// </summary>
        public void DetachMapModeObserver()
        {
            m_seamlessObserver = null;
        }
    }
}
