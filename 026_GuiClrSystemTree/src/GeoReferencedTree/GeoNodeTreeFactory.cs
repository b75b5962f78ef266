/*
 * Builds geo tree nodes from site objects and ids, handing the same map-actions observable to
 * every node and passing itself as the factory so that nodes can create their own children. Site
 * objects map by id type to building, outdoor, non-located, level or site-group nodes. Anything
 * else falls back to CreateTreeNode, which builds device nodes only and chooses the node class
 * from the view type and the device's camera count.
 */
using System.Linq;
using GuiClr.App;

namespace GuiClr.SystemTree.GeoReferencedTree
{
  public class GeoNodeTreeFactory : IGeoNodeTreeFactory
  {
    private readonly IMapActionsObservable m_mapActionsObservable;

    public GeoNodeTreeFactory(IMapActionsObservable mapActionsObservable)
    {
      m_mapActionsObservable = mapActionsObservable;
    }

    public TreeNode CreateSiteNodeFromSiteObject(SiteObject siteObject, IViewState viewState)
    {
      if (siteObject == null || siteObject.Id == null)
      {
        return null;
      }

      Gid gid = siteObject.Id;
      switch (gid)
      {
        // Outdoor and non-located ids are tested only after the id has matched MapBuildingGid; any
        // other building id becomes a plain building node.
        case MapBuildingGid _:
          switch (gid)
          {
            case MapOutdoorGid _:
              return new GeoOutdoorTreeNode(viewState, siteObject as SiteObjectGroup, m_mapActionsObservable, this);
            case MapNonLocatedGid _:
              return new GeoNonLocatedTreeNode(viewState, siteObject as SiteObjectGroup, m_mapActionsObservable, this);
            default:
              return new GeoBuildingTreeNode(viewState, siteObject as SiteObjectGroup, m_mapActionsObservable, this);
          }

        case MapLevelGid _:
          return new GeoLevelTreeNode(viewState, siteObject as SiteObjectGroup, m_mapActionsObservable, this);
        case SiteGroupGid _:
          return new GeoSiteGroupTreeNode(viewState, siteObject as SiteObjectGroup, m_mapActionsObservable, this);
        default:
          return CreateTreeNode(viewState, gid);
      }
    }

    public TreeNode CreateTreeNode(IViewState viewState, Gid gid)
    {
      TreeNode node = null;
      // Returns null for filtered-out types. Cluster, level and building ids pass the filter but
      // still return null below, because only devices are built here.
      if (!ShouldCreateTreeNode(viewState, gid))
      {
        return node;
      }

      switch (gid.Type)
      {
        case GidType.Device:
          if (gid is DeviceGid deviceGid)
          {
            var rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid);
            var childCameras = GuiManager.Instance.SystemCatalog.GetEntities(deviceGid.ToRootDeviceGid).OfType<IEntityInfoCamera>().ToList();
            // Encoders and roots with zero or one camera get a single device node. For example, a
            // root with three cameras becomes a multi-head root keyed by the root id in the
            // map-location view, while the logical view keeps one node per device id.
            if (rootInfo.RootType == RootType.Encoder || childCameras.Count <= 1)
            {
              // View types other than the two geo views leave node null.
              if (viewState.ViewType == SystemViewType.GeoReferencedWithMapLocation)
              {
                node = new GeoDeviceTreeNode(viewState, deviceGid, this,
                  m_mapActionsObservable, new DragAndDropTreeNodeHelper(), new DialogService());
              }
              else if (viewState.ViewType == SystemViewType.GeoReferencedLogical)
              {
                node = new GeoDeviceTreeNodeForLogicalTree(viewState, deviceGid, this,
                  m_mapActionsObservable, new DragAndDropTreeNodeHelper(), new DialogService());
              }
            }
            else
            {
              if (viewState.ViewType == SystemViewType.GeoReferencedLogical)
              {
                node = new GeoDeviceTreeNodeForLogicalTree(viewState, deviceGid, this,
                 m_mapActionsObservable, new DragAndDropTreeNodeHelper(), new DialogService());
              }
              else if (viewState.ViewType == SystemViewType.GeoReferencedWithMapLocation)
              {
                node = new GeoMultiheadRootTreeNode(viewState, deviceGid.ToRootDeviceGid, this,
                  m_mapActionsObservable, new DragAndDropTreeNodeHelper(), new DialogService());
              }
            }
          }

          break;
      }

      return node;
    }
    /// <summary>
    /// Child cameras of a multi-head root always use the child node class, whatever the view type.
    /// </summary>
    public TreeNode CreateChildTreeNode(IViewState viewState, DeviceGid gid) => new GeoMultiHeadChildTreeNode(viewState, gid, this,
      m_mapActionsObservable, new DragAndDropTreeNodeHelper(), new DialogService());

    public bool ShouldCreateTreeNode(IViewState viewState, Gid gid)
    {
      switch (gid.Type)
      {
        case GidType.Cluster:
        case GidType.MapLevel:
        case GidType.MapBuilding:
          return true;
        case GidType.Device:
          // A device passes only when the view shows cameras or presence detectors; a device-typed
          // id that is not a DeviceGid is rejected.
          return gid is DeviceGid && (viewState.EntitiesToShow.HasFlag(EntityTypes.camera) ||
                                      viewState.EntitiesToShow.HasFlag(EntityTypes.presenceDetector));
      }

      return false;
    }
  }
}
