/*
 * Node for one camera under a multi-head device: always visible, never expanded further and never
 * draggable onto the map. CanDrag_ refuses every drag and explains why when the base flag allowed
 * dragging.
 */
using EagleClr;
using GuiClr.App;

namespace GuiClr.SystemTree.GeoReferencedTree
{
  public class GeoMultiHeadChildTreeNode : GeoDeviceTreeNode
  {
    public GeoMultiHeadChildTreeNode(IViewState viewState, DeviceGid deviceId, IGeoNodeTreeFactory nodeFactory,
      IMapActionsObservable mapActionsObservable, IDragAndDropTreeNodeHelper dragAndDropNodeHelper, IDialogService dialogService) :
      base(viewState, deviceId, nodeFactory, mapActionsObservable, dragAndDropNodeHelper, dialogService)
    {
    }

    protected override bool ShouldAddChildEntities() => false;

    protected override bool CalculateVisibility_(IRootInfo rootInfo) => true;

    /// <summary>
    /// Skips the base drag rules entirely; the camera name falls back to the display name.
    /// </summary>
    protected override bool CanDrag_()
    {
      var cameraName = m_entityInfo?.Name ?? DisplayName;
      var cannotDragChildCameraIntoMapContent = Localization.GetString("MapCannotDragMultiheadChildIntoMapContent") % cameraName;

      ShowMessageOnCameraDragNotAllowedIfBaseIsDraggable_(cannotDragChildCameraIntoMapContent);

      return false;
    }
  }
}
