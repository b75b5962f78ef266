/*
 * Stores a container's children either in an observable map keyed by Gid, which keeps them sorted,
 * or in a plain observable list that keeps insertion order. The choice is made once, at
 * construction, and Children exposes whichever one exists. Add, insert, remove and Gid-change
 * handling keep the collection, the per-node event hooks and the "Children" notification in step.
 * List changes are passed on to OnChildrenCollectionChanged_, and node visibility changes to
 * OnNodeIsVisibleChanged_, so subclasses can react.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

using GuiClr.App;
using GuiClr.Containers;

namespace GuiClr.SystemTree
{
    public class TreeNodeContainer : ProxyBase, IHierarchicalObject, IDisposable
    {
        public TreeNodeContainer(IViewState viewState)
        {
            // Logical, favourites and geo-referenced view types keep their children in insertion
            // order. Every other type is sorted.
            if (viewState.ViewType == SystemViewType.Logical
                || viewState.ViewType == SystemViewType.CompleteLogical
                || viewState.ViewType == SystemViewType.Favourites
                || viewState.ViewType == SystemViewType.GeoReferencedLogical
                || viewState.ViewType == SystemViewType.GeoReferencedWithMapLocation)
            {
                m_sortType = TreeNodeSortType.UnSorted;
            }
            else
            {
                m_sortType = TreeNodeSortType.Sorted;
            }

            Init_(viewState);
        }

        public TreeNodeContainer(IViewState viewState, TreeNodeSortType sort)
        {
            m_sortType = sort;

            Init_(viewState);
        }

        /// <summary>
        /// The flag makes repeated calls harmless: the cache removal happens only once.
        /// </summary>
        public virtual void Dispose()
        {
            if (m_bIsDisposed)
                return;

            m_viewState.RemoveItemFromCache(this);
            m_bIsDisposed = true;
        }

        private void Init_(IViewState viewState)
        {
            m_viewState = viewState;
            ConstructCollection_();
        }

        protected bool IsDisposed_ => m_bIsDisposed;

        public bool AllowDrop(IHierarchicalObject obj)
        {
            return true;
        }

        public virtual bool AllowChildren => false;

        public IHierarchicalObject Parent { get; set; }

        public IList<IHierarchicalObject> Children
        {
            get
            {
                if(m_sortedNodes != null)
                    return m_sortedNodes;
                else
                    return m_unsortedNodes;
            }
            // The setter ignores the value, so assigning Children changes nothing.
            set 
            {
                return;
            }
        }

        public Comparison<IHierarchicalObject> Comparison
        {
            set
            {
                // Only the Custom sort type accepts a comparison. ConstructCollection_ creates the
                // map for every type except UnSorted, so m_sortedNodes exists in this case.
                if (m_sortType == TreeNodeSortType.Custom)
                {
                    m_sortedNodes.Comparison = value;
                }
            }
        }
        private async Task RemoveNodes_(List<IHierarchicalObject> itemsToBeRemoved)
        {
            // Detaching and disposing run on a background task, not on the calling thread.
            await Task.Run(() => {
                foreach (var item in itemsToBeRemoved)
                {
                    DetachNode_(item);
                }
            });
           
        }
        /// <summary>
        /// Does nothing when there are no children. Otherwise the change handler is unhooked around
        /// Clear, so the reset does not reach OnChildrenCollectionChanged_. The removed items are
        /// then detached and disposed.
        /// </summary>
        public async Task ClearChildrenNodesAsync()
        {
            if (Children == null || !Children.Any())
                return;

            List<IHierarchicalObject> itemsToBeRemoved = null;

            if (m_sortedNodes != null)
            {
                m_sortedNodes.CollectionChanged -= OnCollectionChanged_;
                itemsToBeRemoved = m_sortedNodes.ToList();
                m_sortedNodes.Clear();
                m_sortedNodes.CollectionChanged += OnCollectionChanged_;
            }
            else if (m_unsortedNodes != null)
            {
                m_unsortedNodes.CollectionChanged -= OnCollectionChanged_;
                itemsToBeRemoved = m_unsortedNodes.ToList();
                m_unsortedNodes.Clear();
                m_unsortedNodes.CollectionChanged += OnCollectionChanged_;
            }

            if (itemsToBeRemoved != null && itemsToBeRemoved.Any())
            {
                await RemoveNodes_(itemsToBeRemoved);
            }
        }

        private void DetachNode_(IHierarchicalObject node)
        {
            TreeNode treeNode;
            // Children that are not TreeNodes are left untouched.
            if ((treeNode = node as TreeNode) != null)
            {
                treeNode.GidChanged -= OnNodeGidChanged_;
                treeNode.IsVisibleChanged -= OnNodeIsVisibleChanged_;
                treeNode.Dispose();
            }
        }

        protected virtual void AddNode_(TreeNode node)
        {
            Gid gid = node.Gid;
            // A node with a null Gid is silently not added.
            if (node.Gid == null)
                return;

            if (m_sortedNodes != null)
            {
                m_sortedNodes.Add(gid, node);
                // GidChanged is hooked only in sorted mode, because there the map key must follow
                // the node's Gid.
                node.GidChanged += OnNodeGidChanged_;
            }
            else
            {
                m_unsortedNodes.Add(node);
            }

            // detect if node is changing visibility
            // should only hook up on system views but not on dependency views (performance issue)
            node.IsVisibleChanged += OnNodeIsVisibleChanged_;

            RaisePropertyChanged_("Children");
        }

        protected virtual void OnChildrenCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Sorted mode looks the node up by key. Unsorted mode scans the list. If no Gid matches, i
        /// ends equal to Count, so nothing is removed, but "Children" is still raised.
        /// </summary>
        protected virtual void RemoveNode_(Gid id)
        {
            if (m_sortedNodes != null)
            {
                IHierarchicalObject obj;
                if (m_sortedNodes.TryGetValue(id, out obj))
                {
                    var tnode = obj as TreeNode;
                    m_sortedNodes.Remove(id);
                    if (tnode != null)
                    {
                        tnode.GidChanged -= OnNodeGidChanged_;
                        tnode.IsVisibleChanged -= OnNodeIsVisibleChanged_;
                        tnode.IsRegistered = false;
                        tnode.Dispose();
                    }
                    RaisePropertyChanged_("Children");
                }
            }
            else
            {
                int i = 0;
                TreeNode tnodeUnsorted = null;
                foreach (TreeNode node in m_unsortedNodes)
                {
                    if (node.Gid == id)
                    {
                        tnodeUnsorted = node;
                        break;
                    }
                    i++;
                }
                if (m_unsortedNodes.Count > i)
                    m_unsortedNodes.RemoveAt(i);

                if (tnodeUnsorted != null)
                {
                    tnodeUnsorted.IsRegistered = false;
                    tnodeUnsorted.IsVisibleChanged -= OnNodeIsVisibleChanged_;
                    tnodeUnsorted.Dispose();
                }

                RaisePropertyChanged_("Children");
            }
        }

        // should only hook up on system views but not on dependency views (performance issue)
        protected virtual void OnNodeIsVisibleChanged_(bool value)
        { }

        protected virtual void InsertNodeAt_(TreeNode node, int index)
        {
            Gid gid;
            // Negative indexes are rejected.
            if (node.Gid == null || index < 0)
                return;

            gid = node.Gid;

            if (m_sortedNodes != null)
            {
                // In sorted mode the index is ignored, and the map's comparison decides the
                // position.
                m_sortedNodes.Add(gid, node);
                node.GidChanged += OnNodeGidChanged_;
            }
            else
            {
                // An index past the end appends. For example, with three children, index 7 adds
                // the node as the fourth.
                if (index >= m_unsortedNodes.Count)
                {
                    m_unsortedNodes.Add(node);
                }
                else
                {
                    m_unsortedNodes.Insert(index, node);
                }
            }

            // detect if node is changing visibility
            // should only hook up on system views but not on dependency views (performance issue)
            node.IsVisibleChanged += OnNodeIsVisibleChanged_;

            RaisePropertyChanged_("Children");
        }

        /// <summary>
        /// Sorted mode moves the node to its new key. Unsorted mode replaces it at the position
        /// where the old Gid was found, so the order is kept.
        /// </summary>
        private void OnNodeGidChanged_(TreeNode node, Gid oldGid)
        {
            if (m_sortedNodes != null)
            {
                m_sortedNodes.Remove(oldGid);
                m_sortedNodes.Add(node.Gid, node);
            }
            else
            {
                int i = 0;
                foreach (TreeNode n in m_unsortedNodes.OfType<TreeNode>())
                {
                    if (n.Gid == oldGid) 
                        break;
                    i++;
                }

                m_unsortedNodes.RemoveAt(i);
                m_unsortedNodes.Insert(i, node);
            }

            RaisePropertyChanged_("Children");
        }

        /// <summary>
        /// Lookup works only in sorted mode. With an unsorted list this always returns null.
        /// </summary>
        protected TreeNode GetTreeNodeById(Gid id)
        {
            IHierarchicalObject hierarchicalObject;
            return (m_sortedNodes != null && m_sortedNodes.TryGetValue(id, out hierarchicalObject)) 
                ? hierarchicalObject as TreeNode
                : null;
        }

        private void ConstructCollection_()
        {
            // The guard means the collection is built only once.
            if (m_unsortedNodes != null || m_sortedNodes != null)
                return;

            if (m_sortType == TreeNodeSortType.UnSorted)
            {
                m_unsortedNodes = new ObservableCollection<IHierarchicalObject>();
                m_unsortedNodes.CollectionChanged += OnCollectionChanged_;
            }
            else
            {
                m_sortedNodes = new ObservableMap<Gid, IHierarchicalObject>();
                m_sortedNodes.CollectionChanged += OnCollectionChanged_;
                // Orders children by DisplayName, then by Gid. For example, two nodes both named
                // "Pump" are placed by their Gids. Both values are cast to TreeNode.
                m_sortedNodes.Comparison = (n1, n2) =>
                {
                    TreeNode tn1 = n1 as TreeNode;
                    TreeNode tn2 = n2 as TreeNode;

                    // Compare DisplayName first. When equal, Gid will be considered.
                    int value = tn1.DisplayName.CompareTo(tn2.DisplayName);

                    if (value != 0)
                        return value;

                    return tn1.Gid.CompareTo(tn2.Gid);
                };
            }
        }

        private void OnCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnChildrenCollectionChanged_(sender, e);
        }

        protected void MoveNodeToIndex_(TreeNode treeNode, int moveItemToIndex)
        {
            // Works only on unsorted lists. It is a no-op for a null node or one already at the
            // target index.
            if (m_sortType != TreeNodeSortType.UnSorted || treeNode == null || Children.IndexOf(treeNode) == moveItemToIndex)
                return;

            // The handler is unhooked during the remove and insert, so the move does not reach
            // OnChildrenCollectionChanged_.
            if (m_sortType == TreeNodeSortType.UnSorted)
                m_unsortedNodes.CollectionChanged -= OnCollectionChanged_;

             m_unsortedNodes.Remove(treeNode);
            // The count is taken after the removal, so a target index at or past the new end
            // appends the node.
            if (moveItemToIndex >= Children.Count())
            {
                m_unsortedNodes.Add(treeNode);
            }
            else
            {
                m_unsortedNodes.Insert(moveItemToIndex, treeNode);
            }

            m_unsortedNodes.CollectionChanged += OnCollectionChanged_;
        }

        protected readonly  TreeNodeSortType                            m_sortType;
        protected           IViewState                                  m_viewState;
    
        /// <summary>
        /// Exactly one of these two collections is created, according to m_sortType.
        /// </summary>
        private ObservableCollection<IHierarchicalObject>               m_unsortedNodes;
        private ObservableMap<Gid, IHierarchicalObject>                 m_sortedNodes;

        protected           bool                                        m_bIsDisposed;
    }
}
