/*
 * Builds the top level of a system view from the catalog's clusters and data stores and keeps it
 * in step with the catalog's list-change events. Cluster nodes come from a caller-supplied
 * delegate; nodes that report IsAsyncLoading are added to the tree at once but also queued, and
 * after a configured delay each queued batch is loaded concurrently while State.IsTreeLoading is
 * set. Data stores become DataStoreTreeNode entries. Dispose removes the catalog subscriptions
 * made in Init_.
 */
using GuiClr.App;
using GuiClr.Configs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GuiClr.SystemTree
{
    public class ClusteredSystemView<TClusterTreeNodeType> : SystemView
        where TClusterTreeNodeType : ClusterTreeNode
    {
        /// <summary>
        /// Creates the cluster node for a given id; returning null makes that cluster be skipped.
        /// </summary>
        public delegate TClusterTreeNodeType NodeCreateDelegate(IViewState viewState, ClusterGid id);

        private NodeCreateDelegate      m_nodeCreaterHandler;
        private int                     m_treeCreationDelayMs;
        /// <summary>
        /// Nodes waiting for their delayed load; filled by CreateNodes_ and emptied batch by batch
        /// in AsyncLoadFromQueue.
        /// </summary>
        private List<TreeNode>          m_queueTaskCreation = new List<TreeNode>();

        public ClusteredSystemView(IViewState state, NodeCreateDelegate nodeCreator) :
            base(state)
        {
            if (nodeCreator == null)
            {
                // A creator is required because every cluster node is made through it.
                throw new ArgumentNullException();
            }
            Init_(nodeCreator);
        }

        public ClusteredSystemView(IViewState state, TreeNodeSortType sortType, NodeCreateDelegate nodeCreator, bool shouldUseDeprecatedTree) :
            base(state, sortType)
        {
            if (nodeCreator == null)
            {
                throw new ArgumentNullException();
            }
            Init_(nodeCreator);
        }

        public ClusteredSystemView(IViewState state, TreeNodeSortType sortType, NodeCreateDelegate nodeCreator) :
            base(state, sortType)
        {
            if (nodeCreator == null)
            {
                throw new ArgumentNullException();
            }
            Init_(nodeCreator);
        }

        public override void Dispose()
        {
            GuiManager.Instance.SystemCatalog.ClusterInfoListChanged -= OnClusterInfoListChanged_;
            GuiManager.Instance.SystemCatalog.DataStoreInfoListChanged -= OnDataStoreInfoListChanged_;

            base.Dispose();
        }

        private void Init_(NodeCreateDelegate nodeCreator)
        {


            // The delay and the creator are set before any nodes are built, since CreateNodes_
            // calls the creator and starts the delayed load.
            m_treeCreationDelayMs = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(
                ConfigItemNames.TreeCreationDelayMs);
            m_nodeCreaterHandler = nodeCreator;
            CreateChildNodes_(); // Includes cluster nodes and player nodes

            // Subscribing after the initial build means later list changes are handled only as add
            // or remove deltas.
            GuiManager.Instance.SystemCatalog.ClusterInfoListChanged += OnClusterInfoListChanged_;
            GuiManager.Instance.SystemCatalog.DataStoreInfoListChanged += OnDataStoreInfoListChanged_;
        }

        private void OnClusterInfoListChanged_(IEnumerable<ClusterInfo> addedClusters, IEnumerable<ClusterGid> removedClusters)
        {
            // Removals are handled before additions, and a null list on either side is simply
            // skipped.
            if (removedClusters != null)
            {
                foreach (ClusterGid clusterGid in removedClusters)
                {
                    RemoveNode_(clusterGid);
                }
            }

            if (addedClusters != null)
            {
                CreateNodes_(addedClusters);
            }
        }

        private void OnDataStoreInfoListChanged_(IEnumerable<DataStoreInfo> addedDataStores, IEnumerable<DataStoreGid> removedDataStores)
        {
            if (removedDataStores != null)
            {
                foreach (DataStoreGid dataStoreGid in removedDataStores)
                {
                    RemoveNode_(dataStoreGid);
                }
            }

            if (addedDataStores != null)
            {
                foreach (DataStoreInfo dataStoreInfo in addedDataStores)
                {
                    // Each added data store gets its own new NodeTreeFactory.
                    AddNode_(new DataStoreTreeNode(State, dataStoreInfo.Id, new NodeTreeFactory()));
                }
            }
        }

        /// <summary>
        /// Runs as async void, so CreateNodes_ returns before loading starts; each call waits the
        /// configured delay before looking at the queue.
        /// </summary>
        private async void AsyncLoadFromQueue()
        {
            await Task.Delay(m_treeCreationDelayMs);
            if (m_queueTaskCreation.Any())
            {
                State.IsTreeLoading = true;

                // The queued nodes are taken out as one batch before they load, so a node queued
                // meanwhile waits for its own pass and none loads twice.
                // Every node of the batch loads concurrently; the loading flag is cleared after
                // all of them finish, even if some fail, since the continuation runs regardless
                // of task status.
                List<TreeNode> batch = m_queueTaskCreation.ToList();
                m_queueTaskCreation.Clear();
                await Task.WhenAll(batch.Select(item => item.LoadAsync())).ContinueWith(
                    (task) =>
                    {
                        FinalizeTreeCreation_();
                    },
                    TaskContinuationOptions.ExecuteSynchronously);
            }
            else
            {
                // A queue already emptied by an earlier pass just clears the loading flag.
                State.IsTreeLoading = false;
            }
        }

        private void FinalizeTreeCreation_()
        {
            State.IsTreeLoading = false;
        }

        /// <summary>
        /// Subclasses may override this to show a different set of clusters.
        /// </summary>
        protected virtual IEnumerable<ClusterInfo> ClustersToShow => GuiManager.Instance.SystemCatalog.Clusters;

        protected override void CreateChildNodes_()
        {
            IEnumerable<ClusterInfo> clustersInfo = ClustersToShow;
            CreateNodes_(clustersInfo);

            // Add player nodes if available.
            AddPlayerNodesIfAvailable_();
        }

        private void AddPlayerNodesIfAvailable_()
        {
            NodeTreeFactory factory = new NodeTreeFactory();

            if (GuiManager.Instance.SystemCatalog.DataStores.Any())
            {
                // The loading flag is set and cleared synchronously around adding the data-store
                // nodes.
                State.IsTreeLoading = true;

                foreach (DataStoreInfo playerInfo in GuiManager.Instance.SystemCatalog.DataStores)
                {
                    AddNode_(new DataStoreTreeNode(State, playerInfo.Id, factory));
                }

                State.IsTreeLoading = false;
            }
        }

        private void CreateNodes_(IEnumerable<ClusterInfo> clusters)
        {
            // An empty list adds nothing, leaves the loading flag alone and starts no delayed
            // load.
            if (clusters.Any())
            {
                State.IsTreeLoading = true;
                foreach (ClusterInfo clusterInfo in clusters)
                {
                    var node = (TreeNode)m_nodeCreaterHandler(State, clusterInfo.Id);
                    if (node != null)
                    {
                        if (node.IsAsyncLoading)
                        {
                            // Queued nodes are still added to the tree right away. For example,
                            // three clusters of which two load asynchronously give three nodes now
                            // and one delayed pass loading those two.
                            m_queueTaskCreation.Add(node);
                        }

                        AddNode_(node);
                    }
                }

                // Started once per call, after all nodes are added, so each call's queued nodes
                // are normally loaded together.
                AsyncLoadFromQueue();
            }
        }
    }
}
