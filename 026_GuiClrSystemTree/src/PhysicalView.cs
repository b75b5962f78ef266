/*
 * Clustered view that builds each cluster root as a physical cluster node from the view state and
 * cluster id.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;

namespace GuiClr.SystemTree
{
   internal class PhysicalView : ClusteredSystemView<PhysicalClusterTreeNode>
   {
      public PhysicalView( IViewState state )
         : base( state, ( IViewState viewState, ClusterGid id ) => new PhysicalClusterTreeNode( viewState, id ) )
      {
      }
   }
}
