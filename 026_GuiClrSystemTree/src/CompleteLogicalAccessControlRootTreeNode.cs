/*
 * Builds the access-control root node of a complete logical system tree for one cluster, with
 * panel and door nodes as children and a door filter option that decides what is shown. The
 * constructor subscribes to that cluster's door-filter reader and link-change event, then starts
 * entity loading. Entities arrive in batches through DoCreatePartialChildNodes_. A new filter
 * option, or a link change while the option is LinkedDoors, removes every child tree node and
 * starts loading again. Dispose unsubscribes both handlers before the base disposal.
 */
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;

using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.SavedViews;
using GuiClr.SystemTree.CompleteLogicalTree;

namespace GuiClr.SystemTree
{
    public class CompleteLogicalAccessControlRootTreeNode : AccessControlRootTreeNode
    {
        public CompleteLogicalAccessControlRootTreeNode(IViewState viewState, AccessControlGid accessControlGid, INodeTreeFactory nodeFactory, ClusterGid clusterGid, SystemTreeDoorFilterOption filter, IAccessControlDoorFilterReaderFactory doorFilterReaderFactory = null, ISystemCatalog
                systemCatalog = null) : base(viewState, accessControlGid, nodeFactory, false)
        {
            DoorNodeFilter = filter;
            m_clusterGid = clusterGid;
            // The reader is created for this node's cluster only, and its value-change event is
            // what triggers a rebuild with a new filter option.
            m_filterReader = doorFilterReaderFactory.Create(m_clusterGid);
            m_filterReader.DoorNodeFilterValueChanged += OnDoorNodeFilterValueChanged;

            // An injected catalog takes precedence; on null the application-wide catalog is used,
            // and the same instance is kept so that Dispose unsubscribes from the object it
            // subscribed to.
            m_systemCatalog = systemCatalog ?? GuiManager.Instance.SystemCatalog;
            // The event is indexed by cluster, so only link changes in this node's cluster reach
            // OnLinksChanged.
            m_systemCatalog.LinksChanged[m_clusterGid] += OnLinksChanged;

            // This runs after DoorNodeFilter is set because panel nodes created from the loaded
            // entities receive the current filter value.
            InitializeEntityStatus();
        }
        
        public SystemTreeDoorFilterOption DoorNodeFilter { get; protected set; }

        protected override bool IsVisible_()
        {
            // With NoDoors the whole root is hidden, whatever the base visibility says.
            return base.IsVisible_() && (DoorNodeFilter != SystemTreeDoorFilterOption.NoDoors);
        }

        /// <summary>
        /// Handles one batch of loaded entities; bIsLastOp is true only for the final batch.
        /// </summary>
        protected override void DoCreatePartialChildNodes_(IEnumerable<IAccessControlEntityStatus> addedEntities, bool bIsLastOp)
        {
            foreach (var ete in addedEntities)
            {
                // Entity types other than panel and door are skipped, and only panel nodes receive
                // the door filter.
                if (ete.EntityType == AccessControlEntityStatusType.panel)
                {
                    AddNode_(new CompleteLogicalAccessControlPanelTreeNode(m_viewState, ete.Id, NodeFactory, DoorNodeFilter));
                }
                else if (ete.EntityType == AccessControlEntityStatusType.door)
                {
                    AddNode_(new AccessControlDoorTreeNode(m_viewState, ete.Id, NodeFactory));
                }
            }

            // Listeners are told HasVisibleChildren may have changed, and the root then hides
            // itself when no child is visible.
            RaisePropertyChanged_(() => HasVisibleChildren);
            IsVisible = HasVisibleChildren;

            if (bIsLastOp)
            {
                // The busy state stays set across earlier batches and is cleared only after the
                // last one.
                IsWorking = false;
            }
        }

        private void OnDoorNodeFilterValueChanged(object sender, DoorNodeFilterChangedEventArgs e)
        {
            // A repeated report of the current option is ignored, so no needless rebuild happens.
            if (e.FilterOption != DoorNodeFilter)
            {
                DoorNodeFilter = e.FilterOption;
                ClearAndRecreateNodes_();
            }
        }
        private void ClearAndRecreateNodes_()
        {
            // Iterates over a ToList snapshot so that removing nodes does not change the
            // collection being enumerated.
            foreach (var child in Children.OfType<TreeNode>().ToList())
            {
                RemoveNode_(child.Gid);
            }
            InitializeEntityStatus();
        }

        private void OnLinksChanged(IEnumerable<Link> addedLinks, IEnumerable<LinkGid> removedLinks)
        {
            // Only the LinkedDoors option depends on links; the added and removed links are not
            // inspected and the tree is rebuilt as a whole.
            if(DoorNodeFilter == SystemTreeDoorFilterOption.LinkedDoors)
                ClearAndRecreateNodes_();
        }

        public override void Dispose()
        {
            m_filterReader.DoorNodeFilterValueChanged -= OnDoorNodeFilterValueChanged;
            m_systemCatalog.LinksChanged[m_clusterGid] -= OnLinksChanged;
            base.Dispose();
        }

        private readonly IAccessControlDoorFilterReader m_filterReader;
        private readonly ISystemCatalog m_systemCatalog;
        private readonly ClusterGid m_clusterGid;
    }
}
