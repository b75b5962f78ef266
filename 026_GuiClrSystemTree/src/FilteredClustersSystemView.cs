using System;
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.Containers;

namespace GuiClr.SystemTree
{
    // system tree view to show logical clusters (filtered)
    public class FilteredClustersSystemView : ClusteredSystemView<LogicalClusterTreeNodeBase>
    {
        public FilteredClustersSystemView(IViewState state)
            : base(state, TreeNodeSortType.UnSorted, LoadTreeNode_)
        {
        }

        // creates a single cluster node as root
        protected static LogicalClusterTreeNodeBase LoadTreeNode_(IViewState viewState, ClusterGid clusterId)
        {
            // each cluster node gets its own factory
            var factoryDuplicate = new NodeTreeFactory();
            return new LogicalClusterTreeNode(viewState, clusterId, null, factoryDuplicate);
        }
        // if a clusterId list or DataStoreinfo hasn't come down from the server, we can't know 
        // what we need to create nodes for
        private bool IsSystemTreeReady_()
        {
            // Ready when some cluster filter is set or the catalog already has data stores.
            return ((State.ClustersToShow != null && State.ClustersToShow.Any()) || GuiManager.Instance.SystemCatalog.DataStores.Any());
        }
        protected override void CreateChildNodes_()
        {
            if (!IsSystemTreeReady_())
                return;
            base.CreateChildNodes_();
        }
        /// <summary>
        /// async void: exceptions after the await are not returned to the caller.
        /// </summary>
        protected override async void OnStateChanged_()
        {
            // rebuild list only if we can
            if (IsSystemTreeReady_())
            {
                // quick change to empty the list, then during await, the control is made empty
                NodeView = new System.Collections.ObjectModel.ObservableCollection<IHierarchicalObject>();

                await ClearChildrenNodesAsync();
                CreateChildNodes_();

                NodeView = Children;
            }
        }
        protected override IEnumerable<ClusterInfo> ClustersToShow
        {
            // A null filter shows no clusters, not all of them.
            get { return GuiManager.Instance.SystemCatalog.Clusters.Where(item => (State.ClustersToShow != null && State.ClustersToShow.Contains(item.Id))); }
        }
    }
}
