using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using EagleCs;
using EagleClr;
using GuiClr.App;

namespace GuiClr.SystemTree
{
    /// <summary>
    /// DEPRECATED! Not for future updates, use LogicalClusterTreeNode instead! This version should only be used by the catalog. This is a tree node that represents a Logical cluster.
    /// </summary>
    public class DeprecatedLogicalClusterTreeNode : LogicalClusterTreeNodeBase, ISiteViewObserver
    {
        public DeprecatedLogicalClusterTreeNode(ViewState viewState, ClusterGid clusterId, bool useCachedSystemTree = false)
         : base(viewState, clusterId, new NodeTreeFactory())
        {
            m_UseCachedSystemTree = useCachedSystemTree;
            m_clusterGid = clusterId;

            if (m_clusterGid != null)     // sanity check
            {
                if (useCachedSystemTree)
                {
                    m_siteViewManager = GuiManager.Instance.SiteViewManager;
                    // Tell SiteViewWorker to attach this node as an observer
                    Attach();
                    // Request SiteView from cache
                    m_site = m_siteViewManager.GetLogicalSiteView(m_clusterGid);
                }
                else
                {
                    // Create a SiteView monitor
                    m_siteViewM = new SiteViewM(m_clusterGid);

                    // Create a SiteView Gid for this Logical Cluster
                    m_siteViewGid = SiteViewGid.CreatePrimary(m_clusterGid);
                    // Get event for SiteView changes and removed
                    m_siteViewM.SiteViewChanged[m_siteViewGid] += OnSiteViewChanged_;
                    m_siteViewM.SiteViewRemoved += OnSiteViewRemoved_;

                    // Request SiteView from cache
                    m_site = m_siteViewM.GetSiteView(m_siteViewGid);
                }
            }

            // Reads m_clusterInfo from the base class. With a null cluster id this still runs, but
            // m_site stays null.
            if (m_clusterInfo.IsAuthenticated)
            {
                CreateSiteView_(true);
            }

            // Watch for Cluster login request
            GuiManager.Instance.LoginManager.ClusterLoginRequested[m_clusterGid] += OnClusterLoginRequested_;
            // Watch for Cluster login response
            GuiManager.Instance.LoginManager.ClusterLoginResponse[m_clusterGid] +=
                OnClusterLoginResponse_;
        }

        #region SystemExplorerTreeNode Overrides

        public override bool IsAsyncLoading => false;

        public override void Dispose()
        {
            // Signal to tree to the node is gone
            m_site = null;

            // clear out tree
            if (m_clusterInfo.IsAuthenticated)
            {
                CreateSiteView_(true);
            }

            // Tell the site view manager that this object is leaving
            m_siteViewManager?.Detach(this);
            m_siteViewManager = null;

            if (m_siteViewM != null)
            {
                // Clean-up cache subscriptions
                m_siteViewM.SiteViewRemoved -= OnSiteViewRemoved_;
                // Unsubscribing needs the same m_siteViewGid that was used when subscribing, so
                // this runs before m_siteViewM is disposed.
                m_siteViewM.SiteViewChanged[m_siteViewGid] -= OnSiteViewChanged_;
                m_siteViewM.Dispose();
                m_siteViewM = null;
            }

            // Stop listening for Cluster logins
            if (m_clusterGid != null)
            {
                // The constructor subscribes these even when m_clusterGid is null, but they are
                // only removed when it is non-null.
                GuiManager.Instance.LoginManager.ClusterLoginRequested[m_clusterGid] -= OnClusterLoginRequested_;
                GuiManager.Instance.LoginManager.ClusterLoginResponse[m_clusterGid] -=
                    OnClusterLoginResponse_;
            }

            base.Dispose();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns a command that can be used to create links to the web
        /// </summary>
        public Command CreateWebLinkCommand => new CreateWebLinkCommand(ClusterInfo.Id);

        #endregion

        #region ISiteViewObserver Implementation

        public void Update()
        {
            // Only valid in cached mode; in the other mode m_siteViewManager is null.
            var siteView = m_siteViewManager.GetLogicalSiteView(m_clusterGid);
            OnSiteViewChanged_(siteView);
        }

        #endregion

        /// <summary>
        /// This function will attach Logical cluster tree node as to the site view worker
        /// </summary>
        public void Attach()
        {
            m_siteViewManager.Attach(this);
        }

        #region Event Handlers

        private void OnClusterLoginRequested_()
        {
            IsWorking = true;
        }

        private void OnClusterLoginResponse_(LoginResult result)
        {
            // Cancel buys more app time, shouldn't cancel the cluster loading special
            if (result != LoginResult.LoggedOn
                || result == LoginResult.Cancel)
            {
                IsWorking = false;
            }
        }

        // Constructs the composite cluster
        private void CreateSiteView_(bool bSetWorkingState)
        {
            #region Clear tree if this cluster info is null or logged out

            if (m_clusterInfo == null || !m_clusterInfo.IsAuthenticated)
            {
                if (Children.Count > 0)
                {
                    m_viewState.AddTask(ClearNodesAndNotifyDeprecated);
                }
                return;
            }

            #endregion

            if (m_site == null)
            {
                IsWorking = false;
                return;
            }

            if (bSetWorkingState)
            {
                IsWorking = true;
            }

            var selectedObj = GuiManager.Instance.SelectionManager.SelectedObject;
            if (selectedObj == null)
            {
                selectedObj = m_viewState.SelectedObject;
            }

            List<Gid> checkedObjs = null;
            if (m_viewState.ShowCheckBoxes)
            {
                // Existing checks are kept as they are. Otherwise only the selected node becomes
                // checked.
                if (m_viewState.CheckedObjects.Any())
                {
                    checkedObjs = new List<Gid>(m_viewState.CheckedObjects);
                }
                else
                {
                    checkedObjs = new List<Gid>();
                    if (m_viewState.SelectedNode != null)
                    {
                        checkedObjs.Add(m_viewState.SelectedNode.Gid);
                    }
                }
            }

            // One dictionary is shared by every batch lambda, so the batches must run in the order
            // they were queued before DoFinalizeSite_ reads it.
            var siteTreeNodes = new Dictionary<Gid, TreeNode>();
            var allSiteObjs = new List<SiteObject>();
            // Flattens the whole hierarchy depth-first, so a parent always comes before its
            // descendants in the batches.
            GetAllSiteChildren_(m_site, allSiteObjs);

            // build 50 siteObjects per task
            var opSize = m_UseCachedSystemTree ? int.MaxValue : k_batchProcessingNodeSize;
            var iTotal = allSiteObjs.Count;
            for (var i = 0; i < iTotal; i += opSize)
            {
                var beginIndex = i;
                // size is an end index, not a count, so the Take below uses size - beginIndex.
                // With 120 items and i = 100, size is 120 and 20 items are taken.
                var size = Math.Min(beginIndex + opSize, iTotal);
                var objToProcess = new List<SiteObject>(allSiteObjs.Skip(beginIndex).Take(size - beginIndex));
                // Only the batch that reaches the end of the list queues the finalize step, so the
                // tree is cleared and rebuilt once, after every batch has filled siteTreeNodes.
                var bIsLastOp = size == iTotal;
                m_viewState.AddTask(() =>
                {
                    DoBuildPartialSite_(objToProcess, siteTreeNodes, bIsLastOp);
                });
            }

            // reassign checked objects
            if (m_viewState.ShowCheckBoxes && checkedObjs != null && checkedObjs.Count > 0)
            {
                // Checks are set right after the batches are queued, before the batch tasks run.
                m_viewState.SetCheckedObjects(checkedObjs, true, false);
            }

            if (selectedObj != null)
            {
                GuiManager.Instance.SelectionManager.Select(selectedObj);
            }

            // With no children no batches are queued, so nothing else would reset IsWorking.
            if (m_site.Children.Count() == 0)
            {
                IsWorking = false;
            }
        }

        // Creates a bunch of child nodes
        private void DoBuildPartialSite_(List<SiteObject> siteObjects, Dictionary<Gid, TreeNode> nodeCollection, bool bIsLastOp)
        {
            // create the children sitenodes
            foreach (var obj in siteObjects)
            {
                var n = NodeFactory.CreateSiteNodeFromSiteObject(obj, m_viewState);

                try
                {
                    if (n != null)
                    {
                        // Dictionary.Add throws on a duplicate Gid. The catch logs it and keeps
                        // the first node, so a repeated id never stops the batch.
                        nodeCollection.Add(n.Gid, n);
                    }
                }
                catch (System.Exception)
                {
                    // n cannot be null here, because the Add only runs when n is non-null.
                    s_pLogger.Warning(@"Could not add site object to tree node: {0} - See issue 27419.",
                        n.Gid.ToString());
                }
            }

            // if this is the last operation, queue the finalize step
            if (bIsLastOp)
            {
                m_viewState.AddTask(() =>
                {
                    DoFinalizeSite_(nodeCollection);
                });
            }
        }

        private void DoFinalizeSite_(Dictionary<Gid, TreeNode> siteTreeNodes)
        {
            // Checked items are saved before the clear, because clearing the nodes can drop them.
            // LoadCheckedObjectsCache_ restores them only if nothing is checked after the rebuild.
            CacheCheckedObjects_();
            ClearNodesAndNotifyDeprecated();

            // A dispose can happen while batches are still queued. The nodes are still cleared,
            // but the tree is not rebuilt on a disposed node.
            if (!IsDisposed_)
            {
                BuildSiteFromSiteNodes_(m_site, siteTreeNodes);
            }

            IsWorking = false;
        }

        /// <summary>
        /// Takes the child nodes out of the tree; their detaching finishes on its own.
        /// </summary>
        private void ClearNodesAndNotifyDeprecated()
        {
            var clearing = ClearChildrenNodesAsync();
        }

        private void BuildSiteFromSiteNodes_(SiteObject siteObj, Dictionary<Gid, TreeNode> siteNodes)
        {
            if (siteObj == null || siteNodes == null)
            {
                return;
            }

            // Sometimes we may prebuild SiteObjects as TreeNodes and store them in the cache
            // here we locate those cached TreeNodes from our local collection of TreeNodes
            TreeNode treeNode = null;
            // A miss leaves treeNode null. For the root SiteView this is expected and means
            // children attach directly to this node.
            siteNodes.TryGetValue(siteObj.Id, out treeNode);

            // in some cases, a tree node will have a site object that better represents it 
            // permanently. For now, only SiteGroupTreeNodes follow this pattern
            if (!(treeNode is SiteGroupTreeNode) && !(siteObj is SiteView))
            {
                return;
            }

            if (m_viewState?.ActiveObjectTracker != null)
            {
                // Each recursion level opens its own BeginUpdate/EndUpdate pair, so updates nest
                // as deep as the site hierarchy.
                m_viewState.ActiveObjectTracker.BeginUpdate();
            }

            // Do this in two steps.
            // 1. Ensure top level of children are built (siteview > servers/site-groups) OR (sitegroup > sitegroup/devices/parameters)
            // 2. Feed building paths down into those recursive calls

            foreach (var child in siteObj.Children.OfType<SiteObject>())
            {
                TreeNode treeObj;
                if (siteNodes.TryGetValue(child.Id, out treeObj))
                {
                    if (treeNode == null)
                    {
                        // Top level siteview children MUST be added to tree view this way
                        AddNode_(treeObj);
                    }
                    else if (treeNode is SiteGroupTreeNode siteGroupNode)
                    {
                        // this will handle sitegroup children
                        siteGroupNode.AddNode(treeObj);
                    }
                    else
                    {
                        // This branch cannot be reached while the guard above holds, since
                        // treeNode is then either null or a SiteGroupTreeNode.
                        continue;
                    }

                    // next level, recursive calls will come back through this load function
                    BuildSiteFromSiteNodes_(child, siteNodes);
                }
            }

            if (m_viewState?.ActiveObjectTracker != null)
            {
                // Runs inside every recursive call, but it only sets checks when none are
                // currently checked, so after the first success it is a no-op.
                LoadCheckedObjectsCache_();
                m_viewState.ActiveObjectTracker.EndUpdate();
            }
        }

        // Recursively get site children
        private void GetAllSiteChildren_(
            SiteObject parent,
            List<SiteObject> children)
        {
            if (parent == null || parent.Children.Count() == 0)
            {
                return;
            }

            foreach (SiteObject obj in parent.Children)
            {
                children.Add(obj);
                GetAllSiteChildren_(obj, children);
            }
        }

        protected override Task ClusterInfoChanged_()
        {
            // User logged out!
            if (!m_clusterInfo.IsAuthenticated)
            {
                // m_site is cleared first, so CreateSiteView_ takes its logged-out path and only
                // queues a clear of the existing children.
                m_site = null;
                CreateSiteView_(false);
            }
            else   // Potential login -- need to clear cached items.
            {
                // Rebuilds only on an authenticated-to-authenticated change with a populated site.
                // A first login instead waits for a site view change to trigger the build.
                if (m_bPreviewAuthenticatedState && m_site != null && m_site.Children.Count > 0)
                {
                    CreateSiteView_(false);
                }
            }

            // Remember the authentication state
            m_bPreviewAuthenticatedState = m_clusterInfo.IsAuthenticated;
            return Task.CompletedTask;
        }

        private void OnSiteViewRemoved_(SiteViewGid siteViewid)
        {
            if (SiteViewGid.CreatePrimary(m_clusterInfo.Id) == siteViewid)
            {
                // After removal the site is fetched again. It may come back null, and then a later
                // CreateSiteView_ only resets IsWorking.
                m_site = m_siteViewM.GetSiteView(
                    SiteViewGid.CreatePrimary(m_clusterInfo.Id));

                if (Children.Count > 0)
                {
                    m_viewState.AddTask(ClearNodesAndNotifyDeprecated);
                }
            }
        }

        private void OnSiteViewChanged_(SiteView siteView)
        {
            if (siteView == null)
            {
                return;
            }

            // A view that had children and is now empty is treated as removal. The nodes are
            // cleared instead of running a rebuild with nothing in it.
            bool shouldStop = m_site != null && m_site.Children.Count() > 0;
            m_site = siteView;

            if (shouldStop && m_site.Children.Count() == 0)
            {
                m_viewState.AddTask(ClearNodesAndNotifyDeprecated);
                return;
            }

            // must dispatch to main thread to access WPF node data for system tree in a safe manner 
            System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
            {
                CreateSiteView_(false);
            }));
        }

        #endregion

        #region Private Methods

        private bool CacheCheckedObjects_()
        {
            if (m_viewState == null)
            {
                return false;
            }

            if (!m_viewState.CheckedObjects.Any())
            {
                return false;
            }

            m_checkedObjectsCache = new List<Gid>();
            m_checkedObjectsCache.AddRange(m_viewState.CheckedObjects.ToList());
            return true;
        }

        private bool LoadCheckedObjectsCache_()
        {
            if (m_viewState == null)
            {
                return false;
            }

            if (m_checkedObjectsCache == null)
            {
                return false;
            }

            if (!m_checkedObjectsCache.Any())
            {
                return false;
            }

            if (m_viewState.CheckedObjects.Any())
            {
                return false;
            }
            else
            {
                m_viewState.SetCheckedObjects(m_checkedObjectsCache, true, false);
                return true;
            }
        }

        #endregion

        #region Private Members

        // Previous authentication state
        private bool m_bPreviewAuthenticatedState;

        // Site tree data holder
        private SiteView m_site;

        // Site loader class (monitors Gid)
        private SiteViewM m_siteViewM;

        private SiteViewManager m_siteViewManager;

        // Store Gid for the particular cluster
        private ClusterGid m_clusterGid;

        // Store Gid for this cluster's SiteView
        private SiteViewGid m_siteViewGid;

        // Used to persist checked objects
        private List<Gid> m_checkedObjectsCache;

        // Whether to use the cached system tree
        private bool m_UseCachedSystemTree;

        private static Logger s_pLogger = new Logger("GuiClr.SystemTree.LogicalClusterTreeNode");

        #endregion
    }
}
