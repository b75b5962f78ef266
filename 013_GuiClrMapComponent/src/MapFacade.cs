namespace GuiClr.MapComponent {
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using App;
using App.Blobs;
using App.Helpers;
using Configs;
using EagleClr;
using Events;
using EventLogger;
using ImportFloorPlan;
using Parser;
using UpdateFloorPlan;
using Controls;
using CameraPreview;
using Helpers;
using Interfaces;
using Rpc;
using NetCs;
using WpfBase.Dialogs;

/// <summary>
/// Builds and owns the whole map object graph for one map panel, and tears it down when that panel
/// closes.
/// </summary>
public class MapFacade : IMapFacade {
    private ITabPanel m_mapPanel;
    private readonly GuiManager m_guiManager;

    private readonly Logger m_logger = new Logger("GuiClr.MapComponent.MapFacade");
    
    private IMapTreeMediator m_mapTreeMediator;
    private IMapEventsFacade m_mapEventsFacade;
    private IGeoLocatedEntityObjectController m_geoLocatedEntityObjectController;
    private IMapObjectController m_mapObjectController;
    private IMapQueueTaskFactory m_mapQueueTaskFactory;
    private IMapRpcQueue m_mapRpcQueue;
    private IMapViewModel m_mapViewModel;
    private IOutdoorObjectDetector m_outdoorObjectDetector;
    private ISeamlessDataTransfer m_seamlessDataTransfer;

    public MapFacade(GuiManager guiManager) {
        m_guiManager = guiManager;
    }

    /// <summary>
    ///     Attempts to create the map panel. If the map view already exists, it will set the panel
    ///     variable and return false, prompting the user to open rather than creating another.
    /// </summary>
    /// <param name="panel"></param>
    /// <returns>True if the panel was created and false if it already exists.</returns>
    public Boolean TryCreateMapPanel(out ITabPanel panel) {
        // Only one map panel exists at a time; a second request returns the existing one and
        // builds nothing.
        if(m_mapPanel != null) {
            panel = m_mapPanel;
            return false;
        }
        //Logger Object
        var mapEventLogger = new MapEventLogger(GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.ENABLE_MAP_EVENT_LOGGING));

        // CefSharp-Javascript proxy object
        var cefJsProxy = new CefJsProxy();

        // JsonSerializer
        var jsonSerializerProxy = new JsonSerializerProxy();

        // Map communication proxy object
        var mapCommunicationProxy = new MapCommunicationProxy(cefJsProxy, mapEventLogger, jsonSerializerProxy);
        // The JS proxy and the communication proxy reference each other, so this attach must
        // follow creating both.
        cefJsProxy.AttachProxy(mapCommunicationProxy);

        // Map server finder object
        var mapServerFinder = new MapServerFinder(m_guiManager);

        // Map server url validation
        var mapUrlValidator = new MapUrlValidator();
        
        // Map blob HTTP client
        var mapHttpClient = new MapHttpClient(new BlobCache(), m_guiManager);

        // This controller is shared by the RPC client, the task factory, the outdoor detector and
        // the object controller, so all of them see the same located entities.
        m_geoLocatedEntityObjectController = new GeoLocatedEntityObjectController(new Logger("GuiClr.MapComponent.GeoLocatedEntityObjectController"));
        var mapsRpcClient = new MapsRpcClient(new MapFactory(), m_geoLocatedEntityObjectController, new RpcClient(), new Logger("GuiClr.MapComponent.MapsRpcClient"));
        var mapSerializer = new MapSerializer(jsonSerializerProxy);

        // Event handling
        var mapEventHandlerFactory = new MapEventHandlerFactory();

        // Initializing and setting up the left side panel.
        m_mapTreeMediator = new MapTreeMediator();

        // Listen to events sent from the map and notify obviously to the map tree mediator
        m_mapEventsFacade = new MapEventsFacade(mapCommunicationProxy, mapEventHandlerFactory);
        m_mapEventsFacade.AttachMapTreeMediator(m_mapTreeMediator);
        // Listening starts before the view model exists, so events arriving early reach only the
        // tree mediator.
        m_mapEventsFacade.StartListeningToEvents();

        var mapFactory = new MapFactory();

        // These are nearly singletons, and can only be one instance per application.
        var cameraInPanelHelper = new CameraInPanelHelper();
        var dialogService = new DialogService();
        var dispatcherService = new DispatcherService();
        var cameraPreviewProxy = new CameraPreviewProxy();
        var mapGuidanceOverlay = new MapGuidanceOverlay();

        // These are used in creating the outdoor object detector.
        m_mapRpcQueue = new MapRpcQueue(new Logger("GuiClr.MapComponent.MapRpcQueue"));
        m_mapQueueTaskFactory = new MapQueueTaskFactory(mapsRpcClient,
            m_geoLocatedEntityObjectController,
            dialogService,
            dispatcherService);

        // The detector is built without a logger and falls back to its own default.
        m_outdoorObjectDetector = new OutdoorObjectDetector(m_guiManager, m_geoLocatedEntityObjectController,
            m_mapQueueTaskFactory, m_mapRpcQueue);

        // These are helping the map view model in doing what it must do.
        m_mapObjectController = new MapObjectController(mapFactory, m_geoLocatedEntityObjectController,
            m_mapRpcQueue, m_mapQueueTaskFactory, new Logger(""));
        m_mapObjectController.AttachMapTreeMediator(m_mapTreeMediator);
        var dateTimeService = new DateTimeService();
            
        // Placer, detector and object controller share one request queue, so their server calls go
        // through the same queue.
        var mapAutoDevicePlacer = new MapAutoDevicePlacer(m_mapObjectController, m_outdoorObjectDetector, m_mapRpcQueue);

        m_mapViewModel = new MapViewModel(mapCommunicationProxy, m_mapObjectController, mapHttpClient, mapServerFinder,
            mapUrlValidator, mapSerializer,
            cameraInPanelHelper, m_guiManager, dialogService, mapEventLogger, 
            cameraPreviewProxy, m_outdoorObjectDetector, mapGuidanceOverlay, dispatcherService, mapAutoDevicePlacer, dateTimeService);
        m_mapViewModel.AttachMapTreeMediator(m_mapTreeMediator);
        // ----- end of left hand side panel.

        var httpClient = new MapHttpClient(new BlobCache(), m_guiManager);
        var importHelper = new ImportHelper(new Logger("GuiClr.MapComponent.Helpers.ImportHelper"));

        // This transfer uses its own dispatcher and dialog service instances, not the ones shared
        // with the view model.
        var seamlessDataTransfer = new SeamlessDataTransfer(new DispatcherService(), new DialogService(), new MapFmtJsonParser(),
            new MapExtractGeolocationFiles(), mapsRpcClient, importHelper, httpClient);
        m_seamlessDataTransfer = seamlessDataTransfer;

        // A NotSupportedException from any attach is only logged, and the attaches after it are
        // skipped.
        try {
            seamlessDataTransfer.AttachMapDataObserver(m_mapViewModel);
            m_mapViewModel.AttachMapModeObserver(seamlessDataTransfer);
            mapCommunicationProxy.AttachMapObserver(m_mapViewModel);
            mapCommunicationProxy.AttachMapSeamlessObserver(seamlessDataTransfer);
        }
        catch(NotSupportedException e) {
            m_logger.Debug(e.Message);
        }

        var attachHelper = new DependencyAttachHelper();

        m_mapPanel = new MapTabPanel(m_mapViewModel, attachHelper, dateTimeService);
        // Closing releases everything built here so the next call to TryCreateMapPanel builds a
        // fresh graph.
        m_mapPanel.Closing += PanelClosed_;
            
        panel = m_mapPanel;    
        return true;
    }

    /// <summary>Creates an import floor plan popup</summary>
    /// <param name="clusterInfo">Target site for import and replace</param>
    public void UploadFmtFile(ClusterInfo clusterInfo) {
        // Each import builds its own HTTP and RPC clients; the RPC client uses the current
        // geo-located controller, which is null after the panel closes.
        var httpClient = new MapHttpClient(new BlobCache(), m_guiManager);
        var mapsRpcClient = new MapsRpcClient(new MapFactory(), m_geoLocatedEntityObjectController, new RpcClient(), new Logger("GuiClr.MapComponent.MapsRpcClient"));
        var importViewModel = new ImportFloorPlanViewModel(clusterInfo, new OpenFileDialogProxy(), 
            new MapFmtJsonParser(), new MapExtractGeolocationFiles(),
            new FmtFactory(clusterInfo.Id), mapsRpcClient, new DialogService(), httpClient,
            new ImportHelper(new Logger("GuiClr.MapComponent.ImportFloorPlan.ImportFloorPlanViewModel")));
        try {
            // Attaching to the view model lets an import refresh the open map; if the map is
            // closed this attaches null or fails, and a NotSupportedException is only logged.
            importViewModel.AttachMapDataObserver(m_mapViewModel);
        }
        catch(NotSupportedException e) {
            m_logger.Debug(e.Message);
        }
        DialogManager.ShowModalWithStyle(importViewModel, "WindowStyleWithoutMargin", "");
    }

    /// <summary>Shows a device on the map</summary>
    /// <param name="deviceGid"></param>
    public void ShowDeviceOnMap(DeviceGid deviceGid) {
        m_mapViewModel?.ShowDeviceOnMap(deviceGid);
    }

    /// <summary>Switches the map to the given site and building</summary>
    /// <param name="buildingGid">Building Gid to show</param>
    /// <param name="levelGid">Level to show</param>
    public async Task ShowBuildingOnMap(MapBuildingGid buildingGid, MapLevelGid levelGid) {
        // Without an open map this completes at once and does nothing.
        if(m_mapViewModel != null) { await m_mapViewModel.ShowBuildingOnMap(buildingGid, levelGid); }
    }

    /// <summary>Opens the map and puts it in creation mode for the specified site</summary>
    /// <param name="clusterId">The Gid of the site to edit</param>
    public void EnterMapEditingForCluster(ClusterGid clusterId) {
        m_mapViewModel?.EnterMapEditingForCluster(clusterId);
    }
    /// <summary>
    ///     Open the map, enter create mode, and prompt the user to begin the map creation process for
    ///     the given site
    /// </summary>
    /// <param name="clusterInfo">The <see cref="ClusterInfo"/> of the site that the map is being created for</param>
    public async void EnterMapCreationForCluster(ClusterInfo clusterInfo) {
        if(m_mapViewModel != null) {
            // Records the site for the seamless transfer when upload is chosen; it reads the field
            // when invoked, so it fails if the panel was closed meanwhile.
            void HandleUploadClicked_() {
                m_seamlessDataTransfer.ClusterInfoToUpload = clusterInfo;
            }
            var resetVm = new OutdatedResetViewModel(m_mapViewModel, clusterInfo, 
                HandleUploadClicked_);
            var updateFloorPlan = new UpdateFloorPlanViewModel(new DialogService(), m_mapViewModel, resetVm, clusterInfo, HandleUploadClicked_);
            // Buildings are fetched after the view models are built and before the outdated check
            // runs on them.
            var buildings = await m_mapObjectController.GetBuildingsFromCluster(clusterInfo.Id);
            updateFloorPlan.CheckOutdated(buildings, clusterInfo.Id);
        }
    }

    /// <summary>
    ///     Checks if the <see cref="MapView"/> is being edited for a given site.
    /// </summary>
    /// <param name="clusterId">The <see cref="ClusterGid"/> of the entity being checked.</param>
    /// <returns>
    ///     True if the site is being edited, false otherwise. Also returns false if the
    ///     <see cref="MapView"/> has not been opened for editing yet.
    /// </returns>
    public Boolean IsEditingCluster(ClusterGid clusterId) {
        return m_mapViewModel?.IsEditingCluster(clusterId) ?? false;
    }

    /// <summary>
    ///     Checks if the <see cref="MapView"/> is being edited for a given site.
    /// </summary>
    /// <param name="clusterId">The <see cref="ClusterGid"/> of the site being checked.</param>
    /// <returns>
    ///     True if the site is being edited, false otherwise. Also returns false if the
    ///     <see cref="MapView"/> has not been opened for editing yet.
    /// </returns>
    public Boolean IsCreationModeForCluster(ClusterGid clusterId) {
        return m_mapViewModel?.IsCreationModeForCluster(clusterId) ?? false;
    }

    public void AttachMapTreeMediator(IMapTreeMediator mapTreeMediator) {
        m_mapTreeMediator = mapTreeMediator;
        // The mediator is stored even without an open map but passed to the view model only when
        // both exist.
        if(m_mapTreeMediator != null) { m_mapViewModel?.AttachMapTreeMediator(m_mapTreeMediator); }
    }

    public IMapTreeMediator GetMapTreeMediator() {
        return m_mapTreeMediator;
    }
    
    /// <summary>
    ///     Checks if a site contains the given building Fmt Ids.
    /// </summary>
    /// <param name="clusterId">Cluster to search.</param>
    /// <param name="fmtIds">Fmt Ids to search for.</param>
    /// <returns>True if a building with the specified Fmt Id is on the site, false otherwise.</returns>
    public async Task<Boolean> DoesSiteContainMatchingBuildingFmtIds(ClusterGid clusterId, IEnumerable<String> fmtIds) {
        // Returns false when no map view model exists instead of awaiting a null task.
        return await (m_mapViewModel?.HasMatchingBuildingFmtIdsForCluster(clusterId, fmtIds) ?? Task.FromResult(false));
    }

    /// <summary>
    ///     Focuses the panel containing the map in the main window.
    /// </summary>
    public void FocusOnPanel() {
        if(m_mapPanel?.ParentViewWindow != null) {
            m_mapPanel.ParentViewWindow.FocusedPanel = m_mapPanel;
        }
    }

    /// <summary>
    ///     Gets a list of buildings from a cluster and their location and level data.
    /// </summary>
    /// <param name="clusterInfo">The cluster used in getting the list of buildings and level data.</param>
    /// <returns>An <see cref="IEnumerable{T}"/> containing <see cref="IBuilding"/>'s.</returns>
    public async Task<IEnumerable<IBuilding>> GetBuildingsFromCluster(ClusterInfo clusterInfo) {
        // Like the other queries, an empty list is returned when the map panel is closed.
        if(m_mapObjectController == null) {
            return new List<IBuilding>();
        }
        return await m_mapObjectController.GetBuildingsFromCluster(clusterInfo.Id);
    }

    /// <summary>
    ///     Gets a list of devices that are outdoors from a cluster along with their the location.
    /// </summary>
    /// <param name="clusterInfo">The cluster used in getting the list of devices.</param>
    /// <returns>An <see cref="IEnumerable{T}"/> containing <see cref="IGeoLocatedEntity"/>'s.</returns>
    public async Task<IEnumerable<IGeoLocatedEntity>> GetOutdoorDevicesFromCluster(ClusterInfo clusterInfo) {
        // With no detector, an empty list is returned rather than null.
        return await (m_outdoorObjectDetector?.RetrieveOutdoorDevicesForClusterAsync(clusterInfo) ??
                      Task.FromResult<IEnumerable<IGeoLocatedEntity>>(new List<IGeoLocatedEntity>()));
    }

    /// <summary>
    ///     Checks if a device is currently located in the geo located entity object definition.
    /// </summary>
    /// <param name="deviceGid">The <see cref="DeviceGid"/> of the device being checked.</param>
    /// <returns>True if the device is a placed entity, false otherwise.</returns>
    public Boolean IsDeviceLocated(DeviceGid deviceGid) {
        // False when the map is closed, since the controller is cleared on close.
        return m_geoLocatedEntityObjectController?.TryGetGeoLocatedEntity(deviceGid, out _) ?? false;
    }

    public Dictionary<DeviceGid, IGeoLocatedEntity> GeoLocatedEntities {
        get {
            // An empty dictionary is returned when closed; it is a new instance each time, so
            // additions to it are lost.
            if(m_geoLocatedEntityObjectController == null) {
                return new Dictionary<DeviceGid, IGeoLocatedEntity>();
            }
            return m_geoLocatedEntityObjectController.GeoLocatedEntities;
        }
    }
    public Dictionary<ClusterGid, List<IBuilding>> GetClusterBuildingsMap {
        get {
            if(m_mapObjectController == null) {
                return new Dictionary<ClusterGid, List<IBuilding>>();
            }

            return m_mapObjectController.GetClusterBuildingsMap;
        }

    }

    public IEnumerable<IGeoLocatedEntity> GetOutdoorGeoLocatedEntitiesForCluster(ClusterGid clusterGid) {
        if(m_geoLocatedEntityObjectController == null) {
            return new List<IGeoLocatedEntity>();
        }

        return m_geoLocatedEntityObjectController.GetOutdoorGeoLocatedEntitiesForCluster(clusterGid);
    }
    /// <summary>Invoked when the user closes the map panel</summary>
    /// <param name="panel">The panel that was closed</param>
    private void PanelClosed_(ITabPanel panel) {
        // Unsubscribing first keeps this handler from running again for the same panel.
        panel.Closing -= PanelClosed_;
        // Event listening stops before the view model is disposed, so no map event reaches a
        // disposed view model.
        m_mapEventsFacade.Dispose();
        m_mapEventsFacade = null;
        m_mapViewModel.Dispose();
        m_mapViewModel = null;
        m_geoLocatedEntityObjectController.Dispose();
        m_geoLocatedEntityObjectController = null;
        m_mapObjectController.Dispose();
        m_mapObjectController = null;
        m_seamlessDataTransfer.Dispose();
        m_seamlessDataTransfer = null;
        // Clearing the panel last lets TryCreateMapPanel build a new one; the mediator is dropped
        // without disposal because it is not owned here alone.
        m_mapTreeMediator = null;
        m_mapPanel = null;
    }
}
}
