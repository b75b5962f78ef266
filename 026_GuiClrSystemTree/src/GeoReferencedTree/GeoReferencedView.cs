/*
 * Geo-referenced system view whose per-cluster node comes from an injected factory rather than a
 * fixed constructor.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Containers;

namespace GuiClr.SystemTree.GeoReferencedTree
{
    public class GeoReferencedView : ClusteredSystemView<GeoReferencedClusterTreeNode>
    {
        private static GeoReferencedClusterTreeNode LoadTreeNode_(
            IViewState viewState,
            ClusterGid clusterId,
            IMapActionsObservable mapActionsObservable,
            IGeoReferencedClusterTreeNodeFactory nodeFactory)
        {
            var node = nodeFactory.Create(viewState, clusterId, mapActionsObservable, null);
            return node;
        }

        /// <summary>
        /// The delegate captures the observable and the factory, so the base's two-argument loader
        /// can reach LoadTreeNode_. The factory gets null as its last argument.
        /// </summary>
        public GeoReferencedView(
            IViewState state, 
            IMapActionsObservable mapActionsObservable,
            IGeoReferencedClusterTreeNodeFactory nodeFactory)
            : base(state, TreeNodeSortType.Sorted, delegate (IViewState viewState, ClusterGid id) { return LoadTreeNode_(viewState, id, mapActionsObservable, nodeFactory); })
        {
        }
    }
}
