/*
 * Node for a multi-head device root whose map placement is tracked through one of its cameras. The
 * constructor picks the first camera entity under the root as the reference and subscribes to its
 * changes. Dragging, location checks and show-on-map all use that camera's id. Child camera nodes
 * are built through the geo factory and disposed together with the root.
 */
using System.Linq;
using GuiClr.App;

namespace GuiClr.SystemTree.GeoReferencedTree
{
  public class GeoMultiheadRootTreeNode : GeoDeviceTreeNode
  {
    private IEntityInfo m_childEntityUsedAsReference;

    public GeoMultiheadRootTreeNode(IViewState viewState, DeviceGid deviceId, IGeoNodeTreeFactory nodeFactory,
      IMapActionsObservable mapActionsObservable, IDragAndDropTreeNodeHelper dragAndDropNodeHelper, IDialogService dialogService)
      : base(viewState, deviceId, nodeFactory, mapActionsObservable, dragAndDropNodeHelper, dialogService)
    {
      var cameras = GuiManager.Instance.SystemCatalog.GetEntities(m_rootInfo.Id)
        .Where(x => x.EntityType == EntityInfoType.camera).ToList();
      // Requires at least one camera entity under the root; an empty list throws at this index.
      m_childEntityUsedAsReference = cameras[0];
      GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_childEntityUsedAsReference.Id] += OnEntityInfoChanged_;
    }

    public override Gid GidForDragging => m_childEntityUsedAsReference.Id;

    public override void Dispose()
    {
      GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_childEntityUsedAsReference.Id] -= OnEntityInfoChanged_;

      // Iterates a copy of the children, then clears Children and announces the change before the
      // base dispose.
      foreach (var child in Children.OfType<GeoMultiHeadChildTreeNode>().ToList())
      {
        child.Dispose();
      }

      Children.Clear();
      RaisePropertyChanged_(nameof(Children));
      base.Dispose();
    }

    protected override TreeNode CreateChildTreeNode_(IViewState viewState, DeviceGid deviceGid) =>
      (NodeFactory as IGeoNodeTreeFactory).CreateChildTreeNode(viewState, deviceGid);

    protected override bool ShouldAddChildEntities() => true;

    protected override bool CalculateVisibility_(IRootInfo rootInfo) => true;

    protected override void AddNodesFromEntities_(System.Collections.Generic.IEnumerable<IEntityInfo> entities)
    {
      foreach (var entityInfo in entities.Where(item => item.EntityType == EntityInfoType.camera))
      {
        // Skips cameras that already have a child node with the same id, so repeated entity loads
        // add no duplicate children.
        if (!Children.OfType<TreeNode>().Any(item => item.Gid == entityInfo.Id))
        {
          TreeNode node = CreateChildTreeNode_(m_viewState, entityInfo.Id);
          AddNode_(node);
        }
      }
    }

    protected override string GetDeviceName() => m_rootInfo?.Name ?? DisplayName;

    /// <summary>
    /// The root counts as located exactly when its reference camera is.
    /// </summary>
    protected override bool ItemHasLocation_() => GuiManager.Instance.MapFacade.IsDeviceLocated(m_childEntityUsedAsReference.Id);

    protected override void ShowOnMap_()
    {
      GuiManager.Instance.MapFacade.ShowDeviceOnMap(m_childEntityUsedAsReference.Id);
    }
  }
}
