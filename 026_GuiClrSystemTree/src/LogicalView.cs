/*
 * Clustered view that passes the Sorted sort type to its base and builds each cluster root through
 * a static loader, which gives every root its own new node factory.
 */
using EagleClr;
using GuiClr.App;

namespace GuiClr.SystemTree
{
   public class LogicalView : ClusteredSystemView<LogicalClusterTreeNodeBase>
   {
      public LogicalView( IViewState state )
            : base( state, TreeNodeSortType.Sorted, LoadTreeNode_ )
      {
      }

      /// <summary>
      /// Runs once per cluster id. The null argument goes to the logical cluster node's third
      /// constructor parameter.
      /// </summary>
      private static LogicalClusterTreeNodeBase LoadTreeNode_( IViewState viewState, ClusterGid clusterId )
      {
         var nodeFactory = new NodeTreeFactory();
         return new LogicalClusterTreeNode( viewState, clusterId, null, nodeFactory );
      }
   }
}
