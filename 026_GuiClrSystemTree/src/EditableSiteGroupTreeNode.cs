/*
 * Tree node for an editable site group that keeps the tree and its SiteObjectGroup in step. On
 * construction it builds child nodes from the group's children through the node factory. It then
 * subscribes to its own Children collection, so later adds, removes and resets in the tree are
 * replayed onto the group's child list by index. Renames and expand/collapse changes are written
 * back to the group through the overridden change hooks. Dispose removes the collection
 * subscription.
 */
using GuiClr.Containers;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using GuiClr.App;

namespace GuiClr.SystemTree
{
    public class EditableSiteGroupTreeNode : TreeNode, IFolderObject
    {
        public EditableSiteGroupTreeNode(IViewState viewState, SiteObjectGroup groupObject, INodeTreeFactory nodeFactory)
            : base(viewState, groupObject.Id, nodeFactory)
        {
            m_groupObject = groupObject;
            if (m_groupObject != null)
            {
                DisplayName = groupObject.Name;
                IsExpanded = groupObject.IsExpanded;
            }

            IsVisible = true;
            NodeState = NodeState.Connected;
            NodeType = NodeType.SiteGroup; // not really used
            // Children are built before the CollectionChanged handler is attached, so the initial
            // nodes are not written back into the group a second time.
            CreateChildren_();

            if (Children is INotifyCollectionChanged)
            {
                ((INotifyCollectionChanged)Children).CollectionChanged += ObservableCollectionChanged_;                
            }
        }

        public override void Dispose()
        {
            // The handler is detached here so the Children collection no longer references this
            // node.
            if (Children is INotifyCollectionChanged)
            {
                ((INotifyCollectionChanged)Children).CollectionChanged -= ObservableCollectionChanged_;
            }
            base.Dispose();
        }

        public override bool AllowChildren
        {
            get { return true; }
        }

        // used for command binding to Remove SiteGroup
        public override bool IsUserRemovable
        {
            get { return true; }
        }

        public SiteObjectGroup GroupObject
        {
            get 
            { 
                return m_groupObject; 
            }
        }

        // sorts the group's nodes; the site config follows the new order, as for any edit in the tree
        public void SortNodes()
        {
            // Nodes are grouped by DisplayName in ascending order, then ordered by Gid within each
            // name. For example, B(gid 2), A(gid 5), A(gid 3) become A(3), A(5), B(2).
            var treeNodes = from node in Children
                            group (node as TreeNode) by
                                (node as TreeNode).DisplayName into iGrouping
                                    orderby iGrouping.Key
                                    select iGrouping;
            var sortedNodeList = new List<TreeNode>();
            foreach (var orderedNodeGroup in treeNodes)
            {
                    // sort on gid if display name is equal
                var sortedGroup = from treeNode in orderedNodeGroup orderby treeNode.Gid select treeNode;
                foreach (TreeNode treeNode in sortedGroup)
                {
                    sortedNodeList.Add(treeNode);
                }
            }
            // remove unsorted
            sortedNodeList.ForEach(obj => Children.Remove(obj));
            // All nodes are removed and then added back in order, rather than moved, which keeps
            // the changes within the Remove and Add notifications the handler below accepts; Move
            // would throw there.
            foreach (TreeNode node in sortedNodeList)
            {
                if (node != null)
                {
                    // Each node is re-parented to this group before it is added back.
                    node.Parent = this;
                    AddNode_(node);
                }
            }
        }

        protected override void OnDisplayNameChanged_()
        {
            if (m_groupObject != null)
            {
                // A rename in the tree becomes the group's stored name.
                m_groupObject.Name = DisplayName;
            }
        }

        protected override void OnIsExpandedChanged_()
        {
            if (m_groupObject != null)
            {
                // The expanded state is kept on the group, so the constructor can restore it
                // later.
                m_groupObject.IsExpanded = IsExpanded;
            }
        }

        private void ObservableCollectionChanged_(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            // handle add, delete and reset
            if (eventArgs.Action == NotifyCollectionChangedAction.Add)
            {
                // New objects take the same indexes in the group that the nodes took in Children,
                // so both lists keep one order. A two-item add at index 3 lands at 3 and 4.
                int insertIndex = eventArgs.NewStartingIndex;
                foreach (var item in eventArgs.NewItems)
                {
                    // create new SiteObject based on new TreeNode or update object based on SiteObjectGroupTreeNode
                    SiteObject childObj;
                    if (item is EditableSiteGroupTreeNode)
                    {
                        // A nested group node already owns its SiteObjectGroup, so that object is
                        // reused instead of a new one being built from the node.
                        childObj = (item as EditableSiteGroupTreeNode).GroupObject;
                    }
                    else
                    {
                        childObj = NodeOps.CreateSiteObjectFromSiteNode(item as TreeNode);
                    }

                    // The child object is attached to this group before it is inserted into the
                    // group's list.
                    childObj.Parent = m_groupObject;
                    m_groupObject.Children.Insert(insertIndex, childObj);
                    insertIndex++;
                }
            }
            else if (eventArgs.Action == NotifyCollectionChangedAction.Remove)
            {
                // Removal works only by position and never inspects the removed items, so the
                // group's list must match the order of Children.
                int removeIndex = eventArgs.OldStartingIndex;
                foreach (var item in eventArgs.OldItems)
                {
                    // delete object
                    m_groupObject.Children.RemoveAt(removeIndex);
                    removeIndex ++;
                }
            }
            else if (eventArgs.Action == NotifyCollectionChangedAction.Reset)
            {
                // replace everything
                m_groupObject.Children.Clear();
                // A reset rebuilds the group's list from the current nodes; here nested groups are
                // also converted through NodeOps rather than reused as in the Add case.
                foreach (TreeNode node in Children)
                {
                    m_groupObject.Children.Add(NodeOps.CreateSiteObjectFromSiteNode(node));
                }
            }
            else
            {
                // move and replace are not supported
                throw new NotImplementedException();
            }
        }

        private void CreateChildren_()
        {
            // Children that are not SiteObjects become null here, and AddChildObject_ skips them.
            foreach (IHierarchicalObject childObject in m_groupObject.Children)
            {
                AddChildObject_(childObject as SiteObject);
            }
        }

        private void AddChildObject_(SiteObject siteObject)
        {
            if (siteObject == null)
                return;

            // The factory may return null for an object it cannot show; that object gets no node
            // but remains in the group.
            TreeNode node = NodeFactory.CreateSiteNodeFromSiteObject(siteObject, m_viewState);
            if (node != null)
            {
                node.Parent = this;
                AddNode_(node);
            }
        }

        /// <summary>
        /// The group this node edits; its Children list is kept in the same order as this node's
        /// Children.
        /// </summary>
        private SiteObjectGroup m_groupObject;
    }
}
