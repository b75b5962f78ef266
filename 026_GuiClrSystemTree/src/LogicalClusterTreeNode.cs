/*
 * Builds and keeps current a cluster node's children in a tree view from that cluster's primary
 * site view. The constructor subscribes to site view change and removal events and to login
 * responses. LoadAsync fetches the site view once and passes it to RefreshSiteView_, which either
 * builds the tree from scratch through CreateSiteView_ or diffs old against new through
 * CalculateSiteViewUpdate_ and applies the changes. While a build or diff runs, m_isBuildingTree
 * is set, and any site view arriving meanwhile is parked in m_siteViewCache and replayed
 * afterwards. Dispose cancels background work and removes every subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using EagleClr;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.SystemTree.SiteViewCreation;

namespace GuiClr.SystemTree
{
    public class LogicalClusterTreeNode : LogicalClusterTreeNodeBase
    {
        /// <summary>
        /// Authentication state seen by the previous ClusterInfoChanged_ call; a refresh on
        /// authentication only happens when this was already true.
        /// </summary>
        private bool m_bPreviewAuthenticatedState;
        private SiteView m_site;
        private ISiteViewM m_siteViewM;
        private readonly ClusterGid m_clusterGid;
        /// <summary>
        /// Primary site view id of the cluster; stays null when the cluster id is null.
        /// </summary>
        protected readonly SiteViewGid m_siteViewGid;
        /// <summary>
        /// Replaced at the start of each build; its token is passed to the background tasks that
        /// create root nodes and compute differences.
        /// </summary>
        private CancellationTokenSource m_cancellationTokenSource;
        /// <summary>
        /// True while CreateSiteView_ or CalculateSiteViewUpdate_ runs; RefreshSiteView_ defers
        /// incoming site views while it is set.
        /// </summary>
        private bool m_isBuildingTree;
        /// <summary>
        /// Most recent site view received during a build, or null when nothing is pending; only the
        /// latest is kept.
        /// </summary>
        private SiteView m_siteViewCache;

        private static readonly Logger k_logger = new Logger("GuiClr.SystemTree.LogicalClusterTreeNode");

        /// <summary>
        /// When clusterId is null, no site view model or site view id is set; otherwise a missing
        /// siteViewM is replaced by a new SiteViewM for the cluster.
        /// </summary>
        public LogicalClusterTreeNode(IViewState viewState, ClusterGid clusterId, ISiteViewM siteViewM, INodeTreeFactory nodeFactory) : base(viewState, clusterId, nodeFactory)
        {
            m_clusterGid = clusterId;

            if (m_clusterGid != null)
            {
                m_siteViewM = siteViewM ?? new SiteViewM(m_clusterGid);
                m_siteViewGid = SiteViewGid.CreatePrimary(m_clusterGid);
            }

            // Called after m_siteViewM and m_siteViewGid are assigned because the listener
            // registration reads both.
            AddSiteViewChangeListener_();

            GuiManager.Instance.LoginManager.ClusterLoginResponse[m_clusterGid] += OnClusterLoginResponse_;
        }

        public override bool IsAsyncLoading => true;

        public override void Dispose()
        {
            // Cancelling first makes pending root-node and diff tasks stop before the model they
            // read is disposed.
            m_cancellationTokenSource?.Cancel();

            m_site = null;

            // Handlers are detached before the model is disposed so no event reaches this node
            // afterwards.
            if (m_siteViewM != null)
            {
                m_siteViewM.SiteViewRemoved -= OnSiteViewRemoved_;
                m_siteViewM.SiteViewChanged[m_siteViewGid] -= OnSiteViewChanged_;
                m_siteViewM.Dispose();
                m_siteViewM = null;
            }

            // The LoginManager null check lets disposal proceed when the login manager is already
            // gone.
            if (m_clusterGid != null && GuiManager.Instance.LoginManager != null)
            {
                GuiManager.Instance.LoginManager.ClusterLoginResponse[m_clusterGid] -= OnClusterLoginResponse_;
            }

            base.Dispose();
        }

        public Command CreateWebLinkCommand => new CreateWebLinkCommand(ClusterInfo.Id);


        /// <summary>
        /// Fetches the site view only on the first call and reuses m_site later. Returns false only
        /// when no site view could be obtained; otherwise returns RefreshSiteView_'s result, which
        /// is always true.
        /// </summary>
        public override async Task<bool> LoadAsync()
        {
            if (m_site == null)
            {
                m_site = await LoadSiteView_(m_siteViewGid);

                if (m_site == null)
                {
                    return false;
                }
            }

            return await RefreshSiteView_(true, m_site);
        }

        protected virtual void AddSiteViewChangeListener_()
        {
            m_siteViewM.SiteViewChanged[m_siteViewGid] += OnSiteViewChanged_;
            m_siteViewM.SiteViewRemoved += OnSiteViewRemoved_;
        }

        /// <summary>
        /// Virtual so subclasses can supply the site view another way; returns null when there is
        /// no site view model.
        /// </summary>
        protected virtual async Task<SiteView> LoadSiteView_(SiteViewGid siteViewGid)
        {
            return m_siteViewM?.GetSiteView(m_siteViewGid);
        }

        /// <summary>
        /// Turns off the working indicator for every result other than Success, and also for
        /// Authenticated.
        /// </summary>
        private void OnClusterLoginResponse_(LoginResult result)
        {
            if (result != LoginResult.Success || result == LoginResult.Authenticated)
            {
                IsWorking = false;
            }
        }

        /// <summary>
        /// Runs on the thread pool. Returns null when checkboxes are hidden; otherwise returns the
        /// union of checked and initialized-checked ids, plus the selection when
        /// CheckSelectionOnInitialization is set, filtered to ids of this cluster. Example: checked
        /// {A,B}, initialized {B,C}, selected D gives {A,B,C,D} before filtering.
        /// </summary>
        private Task<IEnumerable<Gid>> LoadCheckedDevices_(Gid selectedObject)
        {
            return Task.Run(() =>
            {
                HashSet<Gid> checkedObjects = null;
                if (m_viewState?.ShowCheckBoxes == true)
                {
                    var existingCheckedObjects = m_viewState.CheckedObjects ?? new List<Gid>();
                    var initializedCheckedObjects = m_viewState.InitializedCheckedObjects ?? new List<Gid>();
                    checkedObjects = new HashSet<Gid>(existingCheckedObjects.Union(initializedCheckedObjects));

                    if (selectedObject != null)
                    {
                        if (m_viewState?.CheckSelectionOnInitialization == true)
                        {
                            checkedObjects.Add(selectedObject);
                        }
                    }
                }

                return checkedObjects?.Where(item => item.ToClusterGid == m_clusterGid);
            });
        }

        /// <summary>
        /// Returns an empty set when there is no site view. The factory is called off the UI
        /// thread, and only nodes it returns without a parent are kept, so nothing already attached
        /// is added again.
        /// </summary>
        private async Task<HashSet<TreeNode>> CreateRootChildrenNodes_()
        {
            var siteGroupNodes = new HashSet<TreeNode>();
            if (m_site == null)
            {
                return siteGroupNodes;
            }
            return await Task.Run(() =>
            {
                foreach (var siteObject in m_site.Children.OfType<SiteObject>())
                {
                    var siteGroupTreeNode = NodeFactory.CreateSiteNodeFromSiteObject(siteObject, m_viewState);
                    if (siteGroupTreeNode != null && siteGroupTreeNode.Parent == null)
                    {
                        siteGroupNodes.Add(siteGroupTreeNode);
                    }
                }
                return siteGroupNodes;
            }, m_cancellationTokenSource.Token);
        }

        /// <summary>
        /// Lets callers that must not touch the spinner skip the IsWorking update.
        /// </summary>
        private void UpdateWorkingState_(bool isActive, bool shouldUpdate)
        {
            if (!shouldUpdate)
                return;

            IsWorking = isActive;
        }

        /// <summary>
        /// Null changes are ignored; the active object tracker is paused while changes are applied,
        /// and the base is told editing finished before the pause ends.
        /// </summary>
        private async Task UpdateSiteView_(SiteViewChanges siteViewChanges)
        {
            if (siteViewChanges == null)
            {
                return;
            }

            using (new ActiveObjectTrackerPause(m_viewState.ActiveObjectTracker))
            {
                await ApplySiteViewChanges_(siteViewChanges, null);
                NotifyEditingFinished();
            }
        }

        protected virtual async Task CreateSiteView_(bool shouldUpdateWorkingState)
        {
            if (m_viewState == null || IsDisposed_)
            {
                return;
            }

            IEnumerable<Gid> checkedObjects = null;
            Gid selectedObject = null;

            using (new ActiveObjectTrackerPause(m_viewState.ActiveObjectTracker))
            {
                try
                {
                    m_isBuildingTree = true;

                    // Cancels the previous build's background tasks before a fresh token source
                    // replaces it.
                    m_cancellationTokenSource?.Cancel();
                    m_cancellationTokenSource = new CancellationTokenSource();

                    // With no site view the existing children are cleared and the method returns,
                    // but the finally block still resets the building flag and replays any cached
                    // update.
                    if (m_site == null)
                    {
                        if (Children.Any())
                        {
                            await ClearChildrenNodesAsync();
                        }
                        return;
                    }
                    UpdateWorkingState_(true, shouldUpdateWorkingState);
                    // The global selection takes precedence; the view state's selection is the
                    // fallback.
                    selectedObject = GuiManager.Instance.SelectionManager.SelectedObject;
                    if (selectedObject == null)
                    {
                        selectedObject = m_viewState.SelectedObject;
                    }

                    // Checked ids are gathered before the children are cleared so they can be
                    // restored on the new nodes.
                    checkedObjects = await LoadCheckedDevices_(selectedObject);

                    if (Children.Any())
                    {
                        await ClearChildrenNodesAsync();
                    }

                    // ConfigureAwait(true) resumes on the captured context so the new nodes are
                    // added from the UI side.
                    var siteGroupNodes = await CreateRootChildrenNodes_().ConfigureAwait(true);

                    k_logger.Info("Created new SiteView with {0} folder objects", siteGroupNodes.Count);

                    var siteGroupTreeNodes = AddRootNodesAndReturnCreatedFolders_(siteGroupNodes);

                    // The spinner stops once the root nodes exist, before the folders load their
                    // own children.
                    UpdateWorkingState_(false, shouldUpdateWorkingState);

                    // Every folder loads its children concurrently; the build ends only when all
                    // have finished.
                    await Task.WhenAll(siteGroupTreeNodes.Select(siteGroupNode => siteGroupNode.LoadChildrenAsync()))
                        .ConfigureAwait(true);
                }
                catch (TaskCanceledException)
                {
                    // A fresh token source lets later background work start, and the partial tree
                    // is cleared.
                    k_logger.Error("Tree creation was cancelled.");
                    m_cancellationTokenSource = new CancellationTokenSource();
                    await ClearChildrenNodesAsync().ConfigureAwait(true);
                }
                finally
                {
                    (Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher).Invoke(() =>
                    {
                        // Runs through the dispatcher so checks and the selection are restored on
                        // the UI thread, then the building flag is cleared.
                        if (m_viewState != null)
                        {
                            if (m_viewState.ShowCheckBoxes && checkedObjects != null && checkedObjects.Any())
                            {
                                m_viewState.SetCheckedObjects(checkedObjects, true, false);
                            }

                            if (selectedObject != null)
                            {
                                GuiManager.Instance.SelectionManager.Select(selectedObject);
                            }
                        }
                        m_isBuildingTree = false;
                    });

                    // Applies any site view that arrived while the build ran.
                    await CheckCacheForPendingUpdate_().ConfigureAwait(true);
                }
            }
        }

        private async Task CheckCacheForPendingUpdate_()
        {
            if (m_siteViewCache != null)
            {
                // set the updated site view and check to update the tree from the current object if one is pending.
                await RefreshSiteView_(false, m_siteViewCache).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Every node is attached to this node, but only folder nodes are returned, since only they
        /// load further children.
        /// </summary>
        private IEnumerable<SiteGroupTreeNode> AddRootNodesAndReturnCreatedFolders_(HashSet<TreeNode> nodes)
        {
            var createdFolders = new HashSet<SiteGroupTreeNode>();
            foreach (var node in nodes)
            {
                AddNode_(node);

                if (node is SiteGroupTreeNode siteGroupNode)
                {
                    createdFolders.Add(siteGroupNode);
                }
            }

            return createdFolders;
        }

        /// <summary>
        /// Clears the tree when the cluster is not authenticated. Refreshes from the current site
        /// view only when it was already authenticated and the site has children.
        /// </summary>
        protected override async Task ClusterInfoChanged_()
        {
            if (!m_clusterInfo.IsAuthenticated)
            {
                await ClearChildrenNodesAsync();
            }
            else if (m_bPreviewAuthenticatedState && m_site != null && m_site.Children.Count > 0)
            {
                await RefreshSiteView_(false, m_site);
            }

            m_bPreviewAuthenticatedState = m_clusterInfo.IsAuthenticated;
        }

        /// <summary>
        /// When the primary site view is removed, m_site is re-read from the model and any existing
        /// children are cleared.
        /// </summary>
        private async void OnSiteViewRemoved_(SiteViewGid siteViewid)
        {
            if (SiteViewGid.CreatePrimary(m_clusterInfo.Id) == siteViewid)
            {
                m_site = m_siteViewM.GetSiteView(SiteViewGid.CreatePrimary(m_clusterInfo.Id));
                if (Children.Count > 0)
                {
                    await ClearChildrenNodesAsync().ConfigureAwait(true);
                }
            }
        }

        /// <summary>
        /// Returns true in every case. Example: during a build the view is only cached; a null or
        /// empty view clears the tree; with no site or no children a full build runs; otherwise
        /// only the differences are applied.
        /// </summary>
        protected virtual async Task<bool> RefreshSiteView_(bool shouldUpdateSpinner, SiteView updatedSiteView)
        {
            if (m_isBuildingTree)
            {
                m_siteViewCache = updatedSiteView;
                return true;
            }

            m_siteViewCache = null;

            // An empty update still replaces m_site, so later diffs start from the empty view.
            if (updatedSiteView == null || !updatedSiteView.Children.Any())
            {
                m_site = updatedSiteView;
                await ClearChildrenNodesAsync().ConfigureAwait(true);
                return true;
            }

            if (m_site == null || !Children.Any())
            {
                m_site = updatedSiteView;
                if (updatedSiteView.Children.Any())
                {
                    await CreateSiteView_(shouldUpdateSpinner);
                }
            }
            else if (Children.Any())
            {
                // Both the old and new views exist and the tree is populated, so only differences
                // are applied instead of rebuilding.
                await CalculateSiteViewUpdate_(m_site, updatedSiteView).ConfigureAwait(true);
            }

            return true;
        }

        /// <summary>
        /// m_site becomes the updated view even when no differences are found. The finally block
        /// clears the flag and then replays any view cached during the diff.
        /// </summary>
        private async Task CalculateSiteViewUpdate_(SiteView siteOriginal, SiteView siteUpdated)
        {
            try
            {
                m_isBuildingTree = true;
                var changes = await LoadSiteDifferences_(siteOriginal, siteUpdated).ConfigureAwait(true);
                m_site = siteUpdated;
                if (changes.Any())
                    await UpdateSiteView_(changes).ConfigureAwait(true);
            }
            finally
            {
                m_isBuildingTree = false;
                await CheckCacheForPendingUpdate_();
            }
        }

        /// <summary>
        /// Event handler for the site view model; every change passes through RefreshSiteView_, so
        /// it is deferred if a build is running.
        /// </summary>
        private async void OnSiteViewChanged_(SiteView siteView)
        {
            await RefreshSiteView_(true, siteView);
        }

        /// <summary>
        /// Computes differences on the thread pool with the current cancellation token.
        /// </summary>
        private async Task<SiteViewChanges> LoadSiteDifferences_(SiteView siteOriginal, SiteView siteUpdated)
        {
            try
            {
                return await Task.Run(() =>
                {
                    var siteViewChanges = new SiteViewChanges(NodeFactory, null);
                    // A null view or the same instance on both sides yields an empty change set.
                    if (siteOriginal == null || siteUpdated == null)
                    {
                        return siteViewChanges;
                    }
                    if (siteOriginal == siteUpdated)
                    {
                        return siteViewChanges;
                    }
                    // Items this view state skips are removed from both views before comparing, so
                    // they appear in no change.
                    siteViewChanges.RemoveNotAvailableChildren(m_viewState, siteUpdated, siteViewChanges.UpdatedSkippedItems);
                    siteViewChanges.RemoveNotAvailableChildren(m_viewState, siteOriginal, siteViewChanges.OriginalSkippedItems);
                    siteViewChanges.LoadChanges(siteOriginal, siteUpdated);
                    return siteViewChanges;
                }, m_cancellationTokenSource.Token);
            }
            catch (TaskCanceledException)
            {
                // A cancelled diff yields an empty change set, so the caller applies nothing.
                return new SiteViewChanges(NodeFactory, null);
            }
        }
    }

    /// <summary>
    /// Adds no members; its constructor only forwards its arguments to ClusterTreeNode.
    /// </summary>
    public abstract class LogicalClusterTreeNodeBase : ClusterTreeNode
    {
        public LogicalClusterTreeNodeBase(IViewState viewState, ClusterGid clusterId, INodeTreeFactory nodeFactory)
            : base(viewState, clusterId, nodeFactory)
        {
        }
    }
}
