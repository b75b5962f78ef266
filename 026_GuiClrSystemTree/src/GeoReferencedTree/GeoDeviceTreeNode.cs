/*
 * Tree node for a single device in the geo-referenced system tree, tying the node's enabled, drag
 * and show-on-map flags to the map mode and to the device's location and online state. The
 * constructors attach the node to the map-actions observable, and Dispose detaches it. A drag goes
 * from StartDrag_ through CanDrag_, which explains any refusal in a modal message, to the drag
 * helper. DragStarted and DragCompleted bracket the drag so that no second drag starts. Subclasses
 * override ItemHasLocation_, CanDrag_, ShowOnMap_ and GetDeviceName to change which entity these
 * checks use.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Res;
using GuiClr.Utils;
using DialogManager = GuiClr.Controls.DialogManager;
using Localization = EagleClr.Localization;

namespace GuiClr.SystemTree.GeoReferencedTree
{
  public class GeoDeviceTreeNode : DeviceTreeNode, IDragActionObjectCustomCursor, IMapDraggableItem, IMapRootDeviceHandler, IMapTreeNode
  {
    /// <summary>
    /// Built on the first DraggingCursor read and reused afterwards, so it keeps the icon that was
    /// current at that moment.
    /// </summary>
    private Cursor m_cursor;
    private readonly IDialogService m_dialogService;
    private readonly IDragAndDropTreeNodeHelper m_dragAndDropNodeHelper;
    private IMapActionsObservable m_mapActionsObservable;
    /// <summary>
    /// True between DragStarted and DragCompleted; while it is set, IsDraggable reads false and
    /// CanDrag_ refuses a new drag.
    /// </summary>
    private bool m_bDragInProgress;
    private bool m_isShowOnMapEnabled;

    public GeoDeviceTreeNode(IViewState viewState, DeviceGid deviceId, IGeoNodeTreeFactory nodeFactory,
      IMapActionsObservable mapActionsObservable, IDragAndDropTreeNodeHelper dragAndDropNodeHelper, IDialogService dialogService)
      : base(viewState, deviceId, nodeFactory)
    {
      m_dialogService = dialogService;
      m_dragAndDropNodeHelper = dragAndDropNodeHelper;
      m_mapActionsObservable = mapActionsObservable;
      // Paired with Detach in Dispose.
      m_mapActionsObservable.Attach(this);
      InitializeTreeIcon_();
    }

    public GeoDeviceTreeNode(IViewState viewState, DeviceGid deviceId, bool bShowConnectionState, IGeoNodeTreeFactory nodeFactory,
      IMapActionsObservable mapActionsObservable, IDragAndDropTreeNodeHelper dragAndDropNodeHelper, IDialogService dialogService)
      : base(viewState, deviceId, bShowConnectionState, nodeFactory)
    {
      m_dialogService = dialogService;
      m_dragAndDropNodeHelper = dragAndDropNodeHelper;
      m_mapActionsObservable = mapActionsObservable;
      m_mapActionsObservable.Attach(this);
      InitializeTreeIcon_();
    }

    /// <summary>
    /// A new Command is built on every read, so Available reflects the flag and the map location at
    /// that moment. The command is offered only when the mode allows it and the device already has
    /// a map location.
    /// </summary>
    public Command ShowOnMapCommand =>
      new Command(ShowOnMap_)
      {
        Text = Localization.GetString("ShowOnMapFromTree"),
        Available = IsShowOnMapEnabled && ItemHasLocation_()
      };

    /// <summary>
    /// The helper builds the cursor once from the current vector icon, using the shared hotspot and
    /// size constants.
    /// </summary>
    public Cursor DraggingCursor => m_cursor ?? (m_cursor = m_dragAndDropNodeHelper.CreateCursor(VectorSource,
      CursorOps.CursorHotspotX, CursorOps.CursorHotspotY, CursorOps.CursorWidth, CursorOps.CursorHeight));

    public bool IsShowOnMapEnabled { get => m_isShowOnMapEnabled; set => SetValue_(ref m_isShowOnMapEnabled, value, nameof(IsShowOnMapEnabled)); }

    public string Id => GidForDragging.ToString();

    /// <summary>
    /// Virtual so that a multi-head root can drag as its reference camera; Id is this value as
    /// text.
    /// </summary>
    public virtual Gid GidForDragging => Gid;

    public string IconReference => DeviceOps.GetCameraIconName(m_deviceId, GuiManager.Instance.SystemCatalog);

    public string EntityName => DisplayName;
    public ClusterGid ClusterId => m_deviceId?.ToClusterGid;
    public DeviceGid RootDeviceGid => m_deviceId?.ToRootDeviceGid;

    /// <summary>
    /// In edit mode only nodes of the edited cluster stay enabled, draggable and showable. For
    /// example, editing cluster A leaves a device of cluster B with all three flags false.
    /// </summary>
    public virtual void PrepareForEditMode(ClusterGid clusterId)
    {
      IsTreeNodeEnabled = ClusterId == clusterId;
      IsDraggable = ClusterId == clusterId;
      IsShowOnMapEnabled = ClusterId == clusterId;
    }

    public virtual void PrepareForMonitorMode()
    {
      IsTreeNodeEnabled = true;
      IsDraggable = false;
      IsShowOnMapEnabled = true;
    }

    /// <summary>
    /// Creation mode keeps the cluster's nodes enabled but allows neither dragging nor show-on-map.
    /// </summary>
    public virtual void PrepareForCreationMode(ClusterGid clusterGid)
    {
      IsTreeNodeEnabled = ClusterId == clusterGid;
      IsDraggable = false;
      IsShowOnMapEnabled = false;
    }

    /// <summary>
    /// The parent refresh runs on the thread pool; the entity-info update runs only after it
    /// completes, back on the awaiting context.
    /// </summary>
    public async Task LocationChangedOnMapAsync()
    {
      await Task.Run(RefreshParentNode_);
      OnEntityInfoChanged_(m_entityInfo);
    }

    public void DragStarted() => m_bDragInProgress = true;

    public void DragCompleted() => m_bDragInProgress = false;

    /// <summary>
    /// An inactive alarm restores the online colour without checking the online status.
    /// </summary>
    public void HandleAlarmEvent(bool isAlarmActive) => IconPrimaryColor = isAlarmActive ? ms_overlayColourAlert : ms_iconColourOnline;

    public void HandleStatusEvent(bool isOnline) => IconPrimaryColor = isOnline ? ms_iconColourOnline : ms_iconColourOffline;

    public void UpdateDeviceState(NodeState state) => NodeState = state;

    /// <summary>
    /// The detach and the null assignment come first, so the null-conditional in RefreshParentNode_
    /// turns any later refresh into a no-op.
    /// </summary>
    public override void Dispose()
    {
      m_mapActionsObservable?.Detach(this);
      m_mapActionsObservable = null;
      GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_deviceId] -= OnEntityInfoChanged_;
      base.Dispose();
    }

    /// <summary>
    /// The setter stores only the base flag, while reads combine it with live checks. A node set
    /// draggable still reads false once it is disabled, located on the map, offline or mid-drag.
    /// </summary>
    public override bool IsDraggable { get => IsTreeNodeEnabled && base.IsDraggable && !ItemHasLocation_() && !IsDeviceOffline_() && !m_bDragInProgress; set => base.IsDraggable = value; }

    protected override void StartDrag_(object mouseEventArgs)
    {
      // Both the rule check and the argument type must pass; an argument that is not a mouse event
      // is ignored without a message.
      if (CanDrag_() && mouseEventArgs is MouseEventArgs mouseArgs)
      {
        m_dragAndDropNodeHelper?.DoDragDrop(mouseArgs, this, DragDropEffects.Copy | DragDropEffects.Move);
      }
    }

    protected override void UpdateImage_()
    {
      if (VectorSource == null)
      {
        VectorSourceOverlay = null;
      }
    }

    /// <summary>
    /// A single device node never expands into child entity nodes.
    /// </summary>
    protected override bool ShouldAddChildEntities() => false;

    /// <summary>
    /// Colour precedence is offline, then active alarm, then online, so an offline device with an
    /// active alarm gets the offline colour.
    /// </summary>
    private void InitializeTreeIcon_()
    {
      string resourceTexture = DeviceOps.GetCameraIconName(m_deviceId, GuiManager.Instance.SystemCatalog);
      if (IsDeviceOffline_())
      {
        IconPrimaryColor = ms_iconColourOffline;
      }
      else if (GuiManager.Instance.AlarmManager.IsDeviceAssociatedWithAnyActiveAlarm(RootDeviceGid))
      {
        IconPrimaryColor = ms_overlayColourAlert;
      }
      else
      {
        IconPrimaryColor = ms_iconColourOnline;
      }

      VectorSource = ResourceLoader.GetSvgSource(resourceTexture);
      UpdateOverlayIcon_();
    }

    private bool IsDeviceOffline_() => DeviceOps.IsRootInfoOffline(GuiManager.Instance.SystemCatalog.GetRoot(m_deviceId));

    protected virtual void ShowOnMap_() => GuiManager.Instance.MapFacade.ShowDeviceOnMap(m_deviceId);

    protected void RefreshParentNode_() => m_mapActionsObservable?.NotifySiteViewChangedForCluster(m_deviceId.ToClusterGid);

    /// <summary>
    /// Keyed by the entity info's id; with no entity info, the facade is queried with null.
    /// </summary>
    protected virtual bool ItemHasLocation_() => GuiManager.Instance.MapFacade.IsDeviceLocated(m_entityInfo?.Id);

    /// <summary>
    /// The message shows only when the base flag allows dragging, so nodes set non-draggable, as in
    /// monitor mode, refuse silently.
    /// </summary>
    protected void ShowMessageOnCameraDragNotAllowedIfBaseIsDraggable_(string cannotDragCameraIntoMapContent)
    {
      if (base.IsDraggable)
      {
        string cannotDragCameraIntoMapTitle = Localization.GetString("MapCannotDragCameraIntoMapTitle");
        m_dialogService.ShowModalMessageBox(cannotDragCameraIntoMapContent, cannotDragCameraIntoMapTitle,
          DialogManager.Buttons.OK, DialogManager.Icon.Information);
      }
    }

    /// <summary>
    /// Order matters: the location and drag-in-progress check runs first, so an offline device
    /// already on the map gets the located message rather than the offline one.
    /// </summary>
    protected virtual bool CanDrag_()
    {
      if (ItemHasLocation_() || m_bDragInProgress)
      {
        var cannotDragCameraIntoMapContent = Localization.GetString("MapCannotDragCameraIntoMapContent") % GetDeviceName();
        ShowMessageOnCameraDragNotAllowedIfBaseIsDraggable_(cannotDragCameraIntoMapContent);

        return false;
      }

      if (IsDeviceOffline_())
      {
        var cannotDragCameraIntoMapContent = Localization.GetString("MapCannotDragOfflineCameraIntoMapContent") % GetDeviceName();
        ShowMessageOnCameraDragNotAllowedIfBaseIsDraggable_(cannotDragCameraIntoMapContent);

        return false;
      }

      // Reaching this point means no refusal message was needed; the drag still requires the
      // combined IsDraggable and the view state's permission.
      return IsDraggable && m_viewState.ItemsDraggable;
    }

    /// <summary>
    /// Falls back to the tree's display name when no entity info or name is loaded.
    /// </summary>
    protected virtual string GetDeviceName() => m_entityInfo?.Name ?? DisplayName;
  }
}
