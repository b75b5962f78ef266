/*
 * Group node for outdoor site objects; its node type is MapOutdoor, or the base type when no site
 * object is set.
 */
using GuiClr.App;
using NodeType = GuiClr.SystemTree.NodeType;

namespace GuiClr.SystemTree.GeoReferencedTree
{
  public class GeoOutdoorTreeNode : GeoSiteGroupTreeNode
  {
    public GeoOutdoorTreeNode(IViewState viewState, SiteObjectGroup siteGroup, IMapActionsObservable mapActionsObservable,
      IGeoNodeTreeFactory nodeFactory) :
      base(viewState, siteGroup, mapActionsObservable, nodeFactory)
    {
    }

    protected override void LoadNodeType_()
    {
      if (m_siteObject == null)
      {
        base.LoadNodeType_();
        return;
      }

      NodeType = NodeType.MapOutdoor;
    }
  }
}
