/*
 * A clustered system view that makes each cluster a FlattenedClusterTreeNode with its own new
 * NodeTreeFactory.
 */
using GuiClr.App;

namespace GuiClr.SystemTree
{
  internal class FlattenedView : ClusteredSystemView<FlattenedClusterTreeNode>
  {
    public FlattenedView(IViewState state) : base
    (
     state,
     (viewState, id) => new FlattenedClusterTreeNode(viewState, id, new NodeTreeFactory())
    )
    {}
  }
}
