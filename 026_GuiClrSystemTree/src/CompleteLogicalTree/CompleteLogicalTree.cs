/*
 * Builds the complete logical tree. A cluster node first runs the base cluster setup, then fetches
 * one door filter for the cluster. It then adds an access control root child for each root status
 * the catalog reports and the user may see. The view builds one such node per cluster through a
 * static loader, with a fresh node factory and no site view model, so the reader factory and
 * catalog fall back to their defaults.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Commands;
using GuiClr.Containers;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace GuiClr.SystemTree.CompleteLogicalTree
{
    public class AccessControlDoorFilterReaderFactory : IAccessControlDoorFilterReaderFactory
    {
        /// <summary>
        /// Returns a new reader bound to the given cluster on each call; nothing is cached between
        /// calls.
        /// </summary>
        public IAccessControlDoorFilterReader Create(ClusterGid clusterGid)
        {
            return new AccessControlDoorFilterReader(clusterGid);
        }
    }

    public class CompleteLogicalTreeNode : LogicalClusterTreeNode
    {
        private IAccessControlDoorFilterReaderFactory m_filterReaderFactory;
        private ISystemCatalog m_systemCatalog;
        /// <summary>
        /// Optional dependencies left null fall back to a default reader factory and the global
        /// system catalog; both are handed down to every access control root node created below.
        /// </summary>
        public CompleteLogicalTreeNode(
            IViewState viewState,
            ClusterGid clusterId,
            ISiteViewM siteViewM,
            INodeTreeFactory nodeFactory,
            IAccessControlDoorFilterReaderFactory filterReaderFactory = null,
            ISystemCatalog systemCatalog = null)
            : base(viewState, clusterId, siteViewM, nodeFactory)
        {
            m_filterReaderFactory = filterReaderFactory ?? new AccessControlDoorFilterReaderFactory();
            m_systemCatalog = systemCatalog ?? GuiManager.Instance.SystemCatalog;
        }

        protected override async Task CreateSiteView_(bool shouldUpdateWorkingState)
        {
            await base.CreateSiteView_(shouldUpdateWorkingState);

            var siteViewGid = m_clusterInfo.Id;

            // Create an access control root for every discovered root on the cluster
            {
                try
                {
                    // One filter is read for the whole cluster, and the same list goes to every
                    // root node created in the loop.
                    var filterReader = m_filterReaderFactory.Create(siteViewGid);

                    var list = await filterReader.GetDoorNodeFilterAsync();
                    var status = GuiManager.Instance.SystemCatalog.GetAccessControlRootStatuses(m_clusterInfo.Id);

                    foreach (var item in status)
                    {
                        // handle non-null status
                        if (item != null)
                        {
                            //Only populate the Access Control hierarchy if the user has permissions for the associated root
                            if (GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.AccessControlListPanel, item.Id))
                            {
                                // Each root node gets the cluster id, the shared door filter and
                                // this node's reader factory and catalog, so it reads through the
                                // same dependencies as its parent.
                                AddNode_(new CompleteLogicalAccessControlRootTreeNode(m_viewState, item.Id, NodeFactory, m_clusterInfo.Id, list, m_filterReaderFactory, m_systemCatalog));
                            }
                        }
                        else
                        {
                            k_logger.Warning("Access Control Root is null for cluster Id: " + m_clusterInfo.Id);
                        }
                    }
                }
                catch (Exception error)
                {
                    // A failure from the reader, the status lookup or a node constructor ends the
                    // loop. Roots added before the failure stay in the tree, and the error is only
                    // logged.
                    k_logger.Error("Error on retrieving initial door node filter: " + error.Message);
                }
            }
        }

        static private readonly Logger k_logger = new Logger("GuiClr.SystemTree.CompleteLogicalTreeNode");
    }

    public class CompleteLogicalTreeView : ClusteredSystemView<CompleteLogicalTreeNode>
    {
        #region ctor/initialization
        private static CompleteLogicalTreeNode LoadTreeNode_(IViewState viewState, ClusterGid clusterId)
        {
            var nodeFactory = new NodeTreeFactory();
            return new CompleteLogicalTreeNode(viewState, clusterId, null, nodeFactory);
        }

        public CompleteLogicalTreeView(IViewState state)
            : base(state, TreeNodeSortType.Sorted, LoadTreeNode_)
        {
        }
        #endregion ctor/initialization
    }
}
