/*
 * A WPF control that shows the children of one site group and places the item or items being
 * edited among them as draggable nodes. Setting ParentGid loads the primary site view for the
 * Gid's cluster, finds the matching SiteObject, and rebuilds m_parentTreeNode and Contents from
 * it. Setting ActiveItem or ActiveItems puts a node for each item into that same parent, in place
 * of any child with the same Gid or root device Gid. Sort_, OnDrop and AssignSiblingGid_ then
 * write the Gid of the node just before each active node into the item's SiblingGid. NodeOps turns
 * a TreeNode tree back into SiteObjects.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

using GuiClr;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.Utils;

namespace GuiClr.SystemTree
{
	#region NodeContentListView

	/// <summary>
	/// Interaction logic for NodeContentListView.xaml
	/// </summary>
	public partial class NodeContentListView : UserControl, INotifyPropertyChanged
	{
#region NodeContentListView Properties

		/// <summary>
		/// Assigned once in the constructor; GetChildren_ uses it to build the nodes for the parent
		/// group and its children.
		/// </summary>
		public INodeTreeFactory NodeTreeFactory
		{
			get;
		}

		public event PropertyChangedEventHandler PropertyChanged;

#endregion

#region NodeContentListView Private Members

		/// <summary>
		/// The tree last built by GetChildren_ and exposed through Contents; a PropertyChanged for
		/// "Contents" is raised after it is replaced.
		/// </summary>
		private IHierarchicalObject m_contents;
		private IViewState m_viewState;
		private TreeNode m_activeTreeNode;
		/// <summary>
		/// Nodes standing for ActiveItem or ActiveItems; these are the only children that Sort_
		/// moves and whose position is written back as SiblingGid.
		/// </summary>
		private IList<TreeNode> m_activeTreeNodes;
		/// <summary>
		/// Node whose Children are shown and searched by every placement method; GetChildren_
		/// replaces it each time ParentGid changes.
		/// </summary>
		private TreeNode m_parentTreeNode;
		/// <summary>
		/// Set by a drop and cleared on each ParentGid change; while set, Sort_ leaves the order
		/// the user chose alone.
		/// </summary>
		private bool m_hasBeenExplicitlyMoved;

#endregion

#region NodeContentListView Construction

		/// <summary>
		/// The view state shows all entity types and device states, in the logical view, with
		/// double-click actions, selection events and auto-select turned off.
		/// </summary>
		public NodeContentListView()
		{
			InitializeComponent();

			// setup view state
			m_viewState = new ViewState();
			m_viewState.EntitiesToShow = EntityTypes.all;
			m_viewState.StatesToShow = DeviceStates.all;
			m_viewState.SiteGroupEditable = false;
			m_viewState.ViewType = SystemViewType.Logical;
			m_viewState.AllowMouseDoubleClickActions = false;
			m_viewState.SendSelectionEvents = false;
			m_viewState.AutoSelect = false;

			// setup active node
			NodeTreeFactory = new NodeTreeFactory();
			m_activeTreeNode = new DraggableTreeNode(m_viewState, null, NodeTreeFactory);
			// An empty starting parent, so the ActiveItem and ActiveItems callbacks have somewhere
			// to insert nodes before any ParentGid is set.
			m_parentTreeNode = new TreeNode(m_viewState, NodeTreeFactory);
		}

#endregion

#region NodeContentListView Methods

#region NodeContentListView Protected Event Methods

		/// <summary>
		/// A drop may have moved active nodes, so each one's SiblingGid is taken again from its new
		/// place among the parent's children.
		/// </summary>
		protected override void OnDrop(DragEventArgs e)
		{
			base.OnDrop(e);

			if (m_activeTreeNodes == null)
			{
				return;
			}

			foreach (var node in m_activeTreeNodes)
			{
				AssignSiblingGid_(node);
			}

			// Stops later sorts from undoing the position the user dropped the node at.
			m_hasBeenExplicitlyMoved = true;
		}

#endregion

#region NodeContentListView Parent Gid Event Methods

		/// <summary>
		/// Changing this rebuilds Contents from the server's primary site view; a null Gid leaves
		/// Contents as it is.
		/// </summary>
		public static readonly DependencyProperty ParentGidProperty = DependencyProperty.Register("ParentGid", typeof(Gid),
			typeof(NodeContentListView), new PropertyMetadata(null, OnParentGidPropertyChanged_));

		public Gid ParentGid
		{
			get { return (Gid)GetValue(ParentGidProperty); }
			set { SetValue(ParentGidProperty, value); }
		}

		/// <summary>
		/// Callback to handle when the ParentGid property has changed
		/// </summary>
		private static void OnParentGidPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			var control = obj as NodeContentListView;
			if (control == null)
			{
				return;
			}

			// Both SiteViewM and the primary view are reached through the Gid's cluster Gid;
			// SiteViewM is disposed once the tree is built.
			var gid = args.NewValue as Gid;
			if (gid != null)
			{
				using (var serverModel = new SiteViewM(gid.ToClusterGid))
				{
					var primaryView = serverModel.GetSiteView(SiteViewGid.CreatePrimary(gid.ToClusterGid));
					if (primaryView != null)
					{
						var siteObject = FindSiteGroup_(primaryView, gid);
						if (siteObject != null)
						{
							// If ActiveItems holds items that have no node yet, for example 3
							// items but 2 nodes, a node is made for each missing Gid so the
							// rebuilt tree shows all of them.
							if (control.ActiveItems != null && control.m_activeTreeNodes != null)
							{
								if (control.m_activeTreeNodes.Count != control.ActiveItems.Count)
								{
									foreach (var item in control.ActiveItems.OfType<SiteViewItemInfo>())
									{
										if (control.m_activeTreeNodes.All(n => n.Gid != item.Gid))
										{
											var node = new DraggableTreeNode(control.m_viewState, item.Gid, new NodeTreeFactory());
											node.DisplayName = item.DisplayName;
											node.Parent = control.m_parentTreeNode;
											control.m_activeTreeNodes.Add(node);
										}
									}
								}
							}
							
							// GetChildren_ replaces m_parentTreeNode, so the sibling Gids below
							// must be worked out against the new parent.
							control.m_contents = control.GetChildren_(siteObject, control.m_activeTreeNodes, control.m_viewState);

							if (control.m_activeTreeNodes != null)
							{
								foreach (var node in control.m_activeTreeNodes)
								{
									control.AssignSiblingGid_(node);
								}
							}

							control.RaisePropertyChanged_("Contents");
						}
					}
				}
			}

			// Runs on every ParentGid change, found or not, so a new parent always starts with
			// sorting allowed.
			control.m_hasBeenExplicitlyMoved = false;
		}
#endregion

#region NodeContentListView ActiveItem Event Methods

		public static readonly DependencyProperty ActiveItemProperty = DependencyProperty.Register("ActiveItem", typeof(SiteViewItemInfo),
			typeof(NodeContentListView), new UIPropertyMetadata(null, OnActiveItemChanged_));

		public SiteViewItemInfo ActiveItem
		{
			get { return (SiteViewItemInfo)GetValue(ActiveItemProperty); }
			set { SetValue(ActiveItemProperty, value); }
		}

		/// <summary>
		/// Callback to handle when the ActiveItem property has changed
		/// </summary>
		private static void OnActiveItemChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			var control = obj as NodeContentListView;
			if(control == null)
			{
				return;
			}

			// Only one item is watched for name changes at a time, so the old item's handler is
			// removed first.
			var oldItem = args.OldValue as SiteViewItemInfo;
			if (oldItem != null)
			{
				oldItem.PropertyChanged -= control.OnItemPropertyChanged_;
			}

			var newItem = args.NewValue as SiteViewItemInfo;
			// Clearing ActiveItem leaves the last node and m_activeTreeNodes in the tree.
			if (newItem == null)
			{
				return;
			}

			newItem.PropertyChanged += control.OnItemPropertyChanged_;
			var node = new DraggableTreeNode(control.m_viewState, newItem.Gid, new NodeTreeFactory());
			node.DisplayName = newItem.DisplayName;
			node.Parent = control.m_parentTreeNode;

			var isFound = false;
			var index = 0;
			// Goes over a copy, since matching children are removed from the live collection
			// during the loop.
			foreach (TreeNode child in new List<TreeNode>(control.m_parentTreeNode.Children.OfType<TreeNode>()))
			{
				// Children with no Gid are dropped from the parent.
				if (child.Gid == null)
				{
					control.m_parentTreeNode.Children.Remove(child);
				}

				// An exact Gid match records its index so the new node can take the old one's
				// place.
				if (child.Gid == newItem.Gid)
				{
					index = control.m_parentTreeNode.Children.IndexOf(child);
					control.m_parentTreeNode.Children.Remove(child);
					isFound = true;
				}

				else if (newItem.Gid is DeviceGid && child.Gid is DeviceGid)
				{
					// Two device Gids with the same root device also count as the same item.
					if (((newItem.Gid as DeviceGid).ToRootDeviceGid) == ((child.Gid as DeviceGid).ToRootDeviceGid))
					{
						index = control.m_parentTreeNode.Children.IndexOf(child);
						control.m_parentTreeNode.Children.Remove(child);
						isFound = true;
					}
				}
			}

			// The single new node becomes the only active node, kept in a fixed one-element array.
			control.m_activeTreeNodes = new DraggableTreeNode[] { node };
			// A node with no existing match is appended and then sorted by name; a matched node
			// keeps the matched child's position.
			if (!isFound)
			{
				control.m_parentTreeNode.Children.Add(node);
				control.Sort_();
			}
			else
			{
				control.m_parentTreeNode.Children.Insert(index, node);
			}

			control.AssignSiblingGid_(node);
			// Selecting the node in EditableTree marks it as the editable one.
			control.EditableTree.SelectedItems = new System.Collections.ObjectModel.ObservableCollection<DraggableTreeNode>() { node };
		}

		/// <summary>
		/// Reacts only to DisplayName changes, updating the first active node with the same Gid.
		/// </summary>
		private void OnItemPropertyChanged_(object sender, PropertyChangedEventArgs args)
		{
			var item = sender as SiteViewItemInfo;
			if (item == null)
			{
				return;
			}

			if (args.PropertyName == ProxyBase.GetPropertyName<SiteViewItemInfo, string>(e => e.DisplayName))
			{
				foreach (TreeNode activeTreeNode in m_activeTreeNodes)
				{
					if (activeTreeNode.Gid == item.Gid)
					{
						activeTreeNode.DisplayName = item.DisplayName;
						// Only items that are not existing items are moved again by name; existing
						// ones keep their position when renamed.
						if (!item.IsExistingItem)
						{
							Sort_();
						}

						RaisePropertyChanged_("Contents");
						return;
					}
				}
			}
		}
#endregion

#region NodeContentListView ActiveItems Event Methods

		/// <summary>
		/// The multi-item form of ActiveItem; its elements that are not SiteViewItemInfo are
		/// ignored.
		/// </summary>
		public static readonly DependencyProperty ActiveItemsProperty = DependencyProperty.Register("ActiveItems", typeof(IList),
			typeof(NodeContentListView), new PropertyMetadata(null, OnActiveItemsChanged_));

		public IList ActiveItems
		{
			get { return (IList)GetValue(ActiveItemsProperty); }
			set { SetValue(ActiveItemsProperty, value); }
		}

		/// <summary>
		/// Callback to handle when the ActiveItems property has changed
		/// </summary>
		private static void OnActiveItemsChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			var control = obj as NodeContentListView;
			if (control == null)
			{
				return;
			}

			// remove event handlers from any old items
			var oldItems = args.OldValue as IList;
			if (oldItems != null)
			{
				foreach (var oldItem in oldItems.OfType<SiteViewItemInfo>().ToList())
				{
					oldItem.PropertyChanged -= control.OnItemPropertyChanged_;
				}
			}

			// A null or empty new list returns early, leaving the previous active nodes in place.
			var newItems = args.NewValue as IList;
			if (newItems == null)
			{
				return;
			}

			var newItemsList = newItems.OfType<SiteViewItemInfo>().ToList();
			if (!newItemsList.Any())
			{
				return;
			}

			// Collects the new nodes so they replace m_activeTreeNodes and the tree's selection
			// all at once.
			var activeTreeNodes = new System.Collections.ObjectModel.ObservableCollection<TreeNode>();
			foreach (var item in newItemsList)
			{
				item.PropertyChanged += control.OnItemPropertyChanged_;
				var node = new DraggableTreeNode(control.m_viewState, item.Gid, new NodeTreeFactory());
				node.DisplayName = item.DisplayName;
				node.Parent = control.m_parentTreeNode;

				var isFound = false;
				var index = 0;

				// Same replacement as in OnActiveItemChanged_, but two device Gids are compared
				// only by root device, and an exact Gid match is checked only when they are not
				// both device Gids.
				foreach (var child in new List<TreeNode>(control.m_parentTreeNode.Children.OfType<TreeNode>()))
				{
					if (child.Gid == null)
					{
						control.m_parentTreeNode.Children.Remove(child);
					}

					if (item.Gid is DeviceGid && child.Gid is DeviceGid)
					{
						if ((item.Gid as DeviceGid).ToRootDeviceGid == (child.Gid as DeviceGid).ToRootDeviceGid)
						{
							index = control.m_parentTreeNode.Children.IndexOf(child);
							control.m_parentTreeNode.Children.Remove(child);
							isFound = true;
						}
					}
					else if (child.Gid == item.Gid)
					{
						index = control.m_parentTreeNode.Children.IndexOf(child);
						control.m_parentTreeNode.Children.Remove(child);
						isFound = true;
					}
				}

				if (!isFound)
				{
					control.m_parentTreeNode.Children.Add(node);
				}
				else
				{
					control.m_parentTreeNode.Children.Insert(index, node);
				}

				// AssignSiblingGid_ runs before sorting, so Sort_ computes it again once all nodes
				// are in place.
				control.EditableTree.SelectedItem = node;
				control.AssignSiblingGid_(node);
				activeTreeNodes.Add(node);
			}

			control.m_activeTreeNodes = activeTreeNodes;
			control.EditableTree.SelectedItems = activeTreeNodes;
			// Sorting comes after all items are placed, so the order of ActiveItems does not
			// decide the final positions.
			control.Sort_();
		}
#endregion

		// this method will climb the tree to find the first SiteObject for the corresponding Gid
		private static SiteObject FindSiteGroup_(SiteObject siteObject, Gid objItem)
		{
			// A Gid equal to the head's cluster Gid selects the head itself.
			if (siteObject.Id.ToClusterGid == objItem)
			{
				return siteObject;
			}

			// Depth-first: each child's own Id is tested before its subtree, and the first match
			// found is returned, or null if none.
			foreach (SiteObject child in siteObject.Children)
			{
				if (child.Id == objItem)
				{
					return child;
				}

				if (child.Children.Count > 0)
				{
					var obj = FindSiteGroup_(child, objItem);
					if (obj != null)
					{
						return obj;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Builds the site tree out of TreeNode objects from the SiteObject tree
		/// </summary>
		private IHierarchicalObject GetChildren_(SiteObject head, IList<TreeNode> activeTreeNodes, IViewState viewState)
		{
			// since we are processing a single drag and drop operation - dont add the dragged nodes again
			// this is because they will appear when the site view binds
			var foundActvieTreeNodes = false;

			// The factory result for the head becomes the new parent; children are added to it
			// only in the else branch.
			m_parentTreeNode = NodeTreeFactory.CreateSiteNodeFromSiteObject(head, viewState);
			if (m_parentTreeNode == null)
			{
				// With no factory node and no active nodes, null is returned and stored as
				// Contents.
				if (activeTreeNodes == null)
				{
					return m_parentTreeNode;
				}

				// Falls back to an editable group node built from the head cast to
				// SiteObjectGroup.
				m_parentTreeNode = new EditableSiteGroupTreeNode(viewState, head as SiteObjectGroup, NodeTreeFactory);
				foreach (var activeTreeNode in activeTreeNodes)
				{
					// Goes over a snapshot, because a matching child is swapped for the active
					// node in the live collection.
					var nodeText = new List<TreeNode>(m_parentTreeNode.Children.OfType<TreeNode>());
					foreach (var child in nodeText)
					{
						if (activeTreeNodes.Contains(child))
						{
							continue;
						}
						// Each child that is not an active node can't be dragged or selected.
						m_parentTreeNode.Children.OfType<TreeNode>().First(c => c == child).IsDraggable = false;
						m_parentTreeNode.Children.OfType<TreeNode>().First(c => c == child).IsSelectable = false;

						// Matches by Gid or by root device Gid, and the active node takes the
						// child's exact index, so the stored order is kept.
						if (child.Gid == activeTreeNode.Gid || (	child.Gid is DeviceGid && activeTreeNode.Gid is DeviceGid 
															&& 	(child.Gid as DeviceGid).ToRootDeviceGid == (activeTreeNode.Gid as DeviceGid).ToRootDeviceGid ))
						{
							var index = m_parentTreeNode.Children.IndexOf(child);
							m_parentTreeNode.Children.Remove(child);
							m_parentTreeNode.Children.Insert(index, activeTreeNode);
							foundActvieTreeNodes = true;
						}
					}
				}
			}
			else
			{
				var isFound = false;
				// Children the factory returns null for are left out of the tree.
				foreach (var obj in head.Children)
				{
					var node = NodeTreeFactory.CreateSiteNodeFromSiteObject(obj as SiteObject, viewState);
					if (node != null)
					{
						node.IsDraggable = false;
						node.IsSelectable = false;
						// If more than one active node matches a child, all of them are added in
						// its place.
						foreach (var activeNode in activeTreeNodes ?? Enumerable.Empty<TreeNode>())
						{
							if (node.Gid == activeNode.Gid 
								|| ( 	node.Gid is DeviceGid && activeNode.Gid is DeviceGid 
									&& 	(node.Gid as DeviceGid).ToRootDeviceGid == (activeNode.Gid as DeviceGid).ToRootDeviceGid ))
							{
								m_parentTreeNode.Children.Add(activeNode);
								foundActvieTreeNodes = true;
								isFound = true;
							}
						}

						if (!isFound)
						{
							m_parentTreeNode.Children.Add(node);
						}

						// Reset for the next child, so a match affects only the child it was found
						// for.
						isFound = false;
					}
				}
			}

			// Active nodes with no counterpart in the group, such as new items, are appended and
			// then placed by name through Sort_.
			if (!foundActvieTreeNodes && activeTreeNodes != null)
			{
				// if we didnt find edited tree nodes, just add all edited tree nodes
				foreach (var activeNode in activeTreeNodes)
				{
					m_parentTreeNode.Children.Add(activeNode);
				}

				// since we are adding these nodes, we need to sort them also
				Sort_();
			}

			return m_parentTreeNode;
		}

		public IHierarchicalObject Contents
		{
			get { return m_contents; }
		}

		protected void RaisePropertyChanged_(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

#region NodeContentListView Tree Event Methods

		/// <summary>
		/// Called when the right mouse button is depressed
		/// - re-used to capture when the right mouse button is down so that another context menu isnt invoked.  This 
		///   is need to gracefully display the standard application cursor instead of the context menu cursor
		/// </summary>
		private void TreeViewPreviewMouseRightButtonDown_(object sender, MouseEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Called when the right mouse button has been released
		/// - re-used to capture when the mouse is no longer depressed
		/// </summary>
		private void TreePreviewMouseRightButtonUp_(object sender, MouseEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Gives the control focus, and swallows presses when there is nothing to edit or the press
		/// lands on a node that is not active.
		/// </summary>
		private void TreePreviewMouseLeftButtonDown_(object sender, MouseEventArgs e)
		{
			Focus();

			// there is no active item to show, this was a false peek
			if (ActiveItem == null && ActiveItems == null)
			{
				e.Handled = true;
				return;
			}

			// Only presses on the editable tree are checked against the node under the pointer.
			if (sender is EditableVirtualizedTreeView)
			{
				var nodeObject = GetEditableTreetDataObjectFromPoint_(e.GetPosition(EditableTree));
				if (nodeObject is TreeNode)
				{
					var node = nodeObject as TreeNode;

					// A press on the single active node is handled here unless the hit test finds
					// a ScrollBar ancestor, so scrollbar drags still reach the scrollbar.
					if (ActiveItem != null && ActiveItem.Gid == node.Gid)
					{
						var control = ControlOps.FindParent<ScrollBar>(VisualTreeHelper.HitTest(this, e.GetPosition(this)).VisualHit,
							c => true);
						if (control != null)
						{
							return;
						}

						e.Handled = true;
					}
					else
					{
						// With ActiveItems set, a press on a node whose Gid matches none of its
						// items is swallowed.
						if (ActiveItems != null && ActiveItems.OfType<SiteViewItemInfo>().ToList().All(ai => ai.Gid != node.Gid))
						{
							e.Handled = true;
						}
					}
				}
			}
		}

		private void TreePreviewMouseLeftButtonUp_(object sender, MouseEventArgs e)
		{
			// there is no active item to show, this was a false peek
			if (ActiveItem == null && ActiveItems == null)
			{
				e.Handled = true;
				return;
			}

			if (sender is EditableVirtualizedTreeView)
			{
				var nodeObject = GetEditableTreetDataObjectFromPoint_(e.GetPosition(EditableTree));
				if (nodeObject is TreeNode)
				{
					var node = nodeObject as TreeNode;

					// A release over any node but the single active item is swallowed, so other
					// nodes are never selected.
					if (ActiveItem != null && ActiveItem.Gid != node.Gid)
					{
						e.Handled = true;
					}
					else
					{
						if (ActiveItems != null && ActiveItems.OfType<SiteViewItemInfo>().ToList().All(ai => ai.Gid != node.Gid))
						{
							e.Handled = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Gives the DataContext of the element hit at the point, which for tree rows is the bound
		/// node; returns null when no FrameworkElement is hit.
		/// </summary>
		private object GetEditableTreetDataObjectFromPoint_(Point point)
		{
			point = EditableTree.TranslatePoint(point, EditableTree);
			var element = EditableTree.InputHitTest(point) as FrameworkElement;
			if (element == null)
			{
				return null;
			}

			return element.DataContext;
		}
#endregion

		/// <summary>
		/// SiblingGid is the Gid of the node just before this one, or null when it is first, so the
		/// item's place can be kept.
		/// </summary>
		private void AssignSiblingGid_(TreeNode node)
		{
			if (node == null)
			{
				return;
			}

			var index = m_parentTreeNode.Children.IndexOf(node);
			// Index 0 or -1 (not a child): a single ActiveItem gets a null sibling, and
			// ActiveItems are chained in list order, e.g. items A, B, C get null, A's Gid and B's
			// Gid.
			if (index < 1)
			{
				if (ActiveItem != null)
				{
					ActiveItem.SiblingGid = null;
				}
				else if (ActiveItems != null)
				{
					Gid gid = null;
					foreach (var ai in ActiveItems.OfType<SiteViewItemInfo>())
					{
						ai.SiblingGid = gid;
						gid = ai.Gid;
					}
				}
			}
			else
			{
				// E.g. node at index 2: the child at index 1 is its sibling, and that child's Gid
				// is written to the matching item.
				var sibling = m_parentTreeNode.Children.ElementAt(index - 1);
				if (ActiveItem != null)
				{
					ActiveItem.SiblingGid = sibling is TreeNode ? (sibling as TreeNode).Gid : null;
				}
				else if (ActiveItems != null)
				{
					// Only the first item whose Gid equals the node's Gid is updated.
					foreach (var ai in ActiveItems.Cast<SiteViewItemInfo>().Where(item => item.Gid == node.Gid))
					{
						if (ai.Gid != node.Gid)
						{
							continue;
						}

						ai.SiblingGid = sibling is TreeNode ? (sibling as TreeNode).Gid : null;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Puts each active node after the node that comes before it when all children are ordered
		/// by DisplayName; the other children keep their order.
		/// </summary>
		private void Sort_()
		{
			// After a drop the user's order is kept.
			if (m_hasBeenExplicitlyMoved)
			{
				return;
			}

			// E.g. children B, D, C(active), F order as B, C, D, F; C comes after B, so it is
			// removed and put back just after B.
			var nodes = new List<TreeNode>(m_parentTreeNode.Children.OfType<TreeNode>().OrderBy(c => c.DisplayName));
			foreach (var activeNode in m_activeTreeNodes)
			{
				var index = nodes.IndexOf(activeNode);
				m_parentTreeNode.Children.Remove(activeNode);
				// When the node before is not in the parent, the active node is not put back.
				if (index > 0)
				{
					var prior = nodes.ElementAt(index - 1);
					var priorIndex = m_parentTreeNode.Children.IndexOf(prior);
					if (priorIndex >= 0)
					{
						m_parentTreeNode.Children.Insert(priorIndex + 1, activeNode);
					}
				}
				else
				{
					// An active node that sorts first, or is not in the list, goes to the top.
					m_parentTreeNode.Children.Insert(0, activeNode);
				}

				AssignSiblingGid_(activeNode);
			}
		}
#endregion
	}

	/// <summary>
	/// Turns a TreeNode tree back into a SiteObject tree, going down through group nodes.
	/// </summary>
	class NodeOps
	{
		public static SiteObject CreateSiteObjectFromSiteNode(TreeNode siteNode)
		{
			if (siteNode == null)
			{
				return null;
			}
			
			SiteObject siteObj = null;
			// Group nodes become SiteObjectGroup with Name and IsExpanded, and each child is
			// converted recursively; any other node becomes a leaf SiteObject with its
			// DisplayName.
			if (siteNode is SiteGroupTreeNode || siteNode is EditableSiteGroupTreeNode)
			{
				siteObj = new SiteObjectGroup(siteNode.Gid, siteNode.Name, siteNode.IsExpanded);
				foreach (TreeNode child in siteNode.Children)
				{
					siteObj.Children.Add(CreateSiteObjectFromSiteNode(child));
				}
			}
			else
			{
				siteObj = new SiteObject(siteNode.Gid, siteNode.DisplayName);
			}


			return siteObj;
		}
	}
	#endregion
}
