/*
 * Group node for site objects without a map location, shown in monitor mode and hidden in edit
 * mode. Its node type is MapNonLocated once a site object is present.
 */
using GuiClr.App;
using NodeType = GuiClr.SystemTree.NodeType;

namespace GuiClr.SystemTree.GeoReferencedTree
{
  public class GeoNonLocatedTreeNode : GeoSiteGroupTreeNode
  {
    public GeoNonLocatedTreeNode(IViewState viewState, SiteObjectGroup siteGroup, IMapActionsObservable mapActionsObservable, IGeoNodeTreeFactory nodeFactory) :
      base(viewState, siteGroup, mapActionsObservable, nodeFactory)
    {
    }

    public override void PrepareForEditMode(ClusterGid clusterId)
    {
      base.PrepareForEditMode(clusterId);
      IsVisible = false;
    }

    public override void PrepareForMonitorMode()
    {
      base.PrepareForMonitorMode();
      IsVisible = true;
    }

    protected override void LoadNodeType_()
    {
      // Without a site object, the base class decides the node type.
      if (m_siteObject == null)
      {
        base.LoadNodeType_();
        return;
      }

      NodeType = NodeType.MapNonLocated;
    }
  }
}
