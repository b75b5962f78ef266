/*
 * Adds attached behaviours to WPF tree views whose items are IHierarchicalObject instances.
 * BringIntoViewOnSelection scrolls a TreeViewItem into view when that item itself is selected.
 * DragDrop lets the user reorder the tree by dragging. A left-button press records a per-tree
 * origin, and movement past the system drag distance starts DoDragDrop with the tree's
 * SelectedItem. DragOver works out the target object and whether to drop above, below or as a
 * first child, then draws an adorner. Drop moves the object between Children collections, fixes
 * its Parent, reselects it and invokes the DropDone handler. Per-tree drag state is held in static
 * weak dictionaries keyed by the tree view.
 */
#region

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.Utils;

#endregion


namespace GuiClr.Behaviours {
	/// <summary>
	/// Pairs the object under the pointer with the drop side. It is computed on each DragOver and
	/// read back on Drop.
	/// </summary>
	public class TreeViewDraggableItem {
		public TreeViewDraggableItem(DropLocation location, IHierarchicalObject obj) {
			Location = location;
			Object = obj;
		}


		public DropLocation Location { get; set; }

		public IHierarchicalObject Object { get; set; }
	}

	public class TreeViewBehaviours {
		public static readonly DependencyProperty BringIntoViewOnSelectionProperty =
			DependencyProperty.RegisterAttached("BringIntoViewOnSelection",
				typeof(bool), typeof(TreeViewBehaviours), new UIPropertyMetadata(false, OnBringIntoViewOnSelectionChanged_));

		public static readonly DependencyProperty DragDropProperty = DependencyProperty.RegisterAttached("DragDrop", typeof(bool),
			typeof(TreeViewBehaviours), new UIPropertyMetadata(false, OnDragDropPropertyChanged_));

		/// <summary>
		/// Registered under the name "DropDone", which is the name XAML uses with the GetDropDone
		/// and SetDropDone accessors; the handler is called after every drop.
		/// </summary>
		public static readonly DependencyProperty DropProperty =
			DependencyProperty.RegisterAttached("DropDone", typeof(VoidHandler), typeof(TreeViewBehaviours), new UIPropertyMetadata(null));

		/// <summary>
		/// Fraction of an item's height that separates the above and below zones. For an item 20
		/// high, a pointer Y of 10 or less means Above.
		/// </summary>
		private static readonly float k_nodeDivision = 0.5f;
		/// <summary>
		/// Format name under which the dragged object travels in the DataObject; StartDrag_ writes
		/// it, and DragOver and Drop read it.
		/// </summary>
		private static readonly string k_treeViewItemDataObjectName = "TreeViewItemDataObject";

		/// <summary>
		/// The adorner currently shown for each tree, so it can be removed before the next one is
		/// drawn.
		/// </summary>
		private static WeakDictionary<DependencyObject, TreeViewDragDropAdorner> mk_treeViewAdorners =
			new WeakDictionary<DependencyObject, TreeViewDragDropAdorner>();

		private static WeakDictionary<DependencyObject, TreeViewDraggableItem> mk_treeViewTargetDropItem =
			new WeakDictionary<DependencyObject, TreeViewDraggableItem>();

		/// <summary>
		/// True when the pending Below drop should add the source as a child of the target instead
		/// of as a sibling after it.
		/// </summary>
		private static WeakKeyDictionary<DependencyObject, bool> mk_treeViewTargetDropItemAsChild = new WeakKeyDictionary<DependencyObject, bool>();

		/// <summary>
		/// Press position per tree, in the same null-relative coordinates that mouse move uses, so
		/// the distances compare like with like.
		/// </summary>
		private static WeakKeyDictionary<DependencyObject, Point> mk_mouseDragOrigin =
			new WeakKeyDictionary<DependencyObject, Point>();


		public static bool GetBringIntoViewOnSelection(DependencyObject obj) {
			return (bool) obj.GetValue(BringIntoViewOnSelectionProperty);
		}
		

		public static void SetBringIntoViewOnSelection(DependencyObject obj, bool value) {
			obj.SetValue(BringIntoViewOnSelectionProperty, value);
		}


		private static void OnBringIntoViewOnSelectionChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
			var treeViewItem = (obj as TreeViewItem);
			if (treeViewItem == null) {
				return;
			}

			if ((bool) args.NewValue) {
				treeViewItem.Selected += OnTreeViewItemSelected_;
				return;
			}
			treeViewItem.Selected -= OnTreeViewItemSelected_;
		}


		private static void OnTreeViewItemSelected_(object sender, RoutedEventArgs e) {
			var item = (sender as TreeViewItem);
			if (item == null) {
				return;
			}

			// Selected is a routed event that bubbles, so ancestor items with this behaviour also
			// receive it; this check limits scrolling to the item that was actually selected.
			if (e.OriginalSource == item) {
				item.BringIntoView();
			}
		}


		public static bool GetDragDrop(DependencyObject obj) {
			return (bool) obj.GetValue(DragDropProperty);
		}
		

		public static void SetDragDrop(DependencyObject obj, bool value) {
			obj.SetValue(DragDropProperty, value);
		}


		private static void OnDragDropPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
			var tv = (obj as TreeView);
			// True enables dropping, hooks the five drag handlers and resets the child flag. False
			// reverses this and clears the stored adorner and target entries.
			if ((bool) args.NewValue) {
				tv.AllowDrop = true;
				tv.PreviewMouseMove += OnTreeViewPreviewMouseMove_;
				tv.PreviewMouseLeftButtonDown += OnTreeViewPreviewMouseLeftButtonDown_;
				tv.DragLeave += OnTreeViewDragLeave_;
				tv.DragOver += OnTreeViewDragOver_;
				tv.Drop += OnTreeViewDrop_;
				mk_treeViewTargetDropItemAsChild[tv] = false;
				return;
			}
			tv.AllowDrop = false;
			tv.PreviewMouseMove -= OnTreeViewPreviewMouseMove_;
			tv.PreviewMouseLeftButtonDown -= OnTreeViewPreviewMouseLeftButtonDown_;
			tv.DragLeave -= OnTreeViewDragLeave_;
			tv.DragOver -= OnTreeViewDragOver_;
			tv.Drop -= OnTreeViewDrop_;
			mk_treeViewAdorners[tv] = null;
			mk_treeViewTargetDropItem[tv] = null;
			mk_treeViewTargetDropItemAsChild[tv] = false;
		}


		public static VoidHandler GetDropDone(DependencyObject obj) {
			return (VoidHandler) obj.GetValue(DropProperty);
		}
		

		public static void SetDropDone(DependencyObject obj, VoidHandler value) {
			obj.SetValue(DropProperty, value);
		}


		private static void OnTreeViewPreviewMouseLeftButtonDown_(object sender, MouseButtonEventArgs e) {
			// Presses in scroll bars and text boxes are ignored, so scrolling and editing never
			// record a drag origin.
			var scrollBar = FindParent_<ScrollBar>(e.OriginalSource as DependencyObject);
			if (scrollBar != null) {
				return;
			}

			// FindParent_ starts from the visual parent, so the element itself is tested here
			// separately.
			if (e.OriginalSource is TextBox) {
				return;
			}

			var textBox = FindParent_<TextBox>(e.OriginalSource as DependencyObject);
			if (textBox != null) {
				return;
			}

			var treeView = sender as TreeView;
			if (treeView == null) {
				return;
			}

			if (e.LeftButton == MouseButtonState.Pressed) {
				mk_mouseDragOrigin[treeView] = e.GetPosition(null);
			}
		}


		private static void OnTreeViewPreviewMouseMove_(object sender, MouseEventArgs e) {
			var scrollBar = FindParent_<ScrollBar>(e.OriginalSource as DependencyObject);
			if (scrollBar != null) {
				return;
			}

			if (e.OriginalSource is TextBox) {
				return;
			}

			var textBox = FindParent_<TextBox>(e.OriginalSource as DependencyObject);
			if (textBox != null) {
				return;
			}

			var treeView = sender as TreeView;
			if (treeView == null) {
				return;
			}

			if (mk_mouseDragOrigin.ContainsKey(treeView)) {
				var userOffset = mk_mouseDragOrigin[treeView];

				if (e.LeftButton == MouseButtonState.Pressed) {
					var newPosition = e.GetPosition(null);
					// For example, an origin of (100, 100) and a pointer at (103, 110) starts a
					// drag whenever the vertical minimum is below 10.
					if ((Math.Abs(newPosition.X - userOffset.X) > SystemParameters.MinimumHorizontalDragDistance) ||
					    (Math.Abs(newPosition.Y - userOffset.Y) > SystemParameters.MinimumVerticalDragDistance)) {
						StartDrag_(treeView);
					}
				}
			}
		}


		private static void OnTreeViewDragOver_(object sender, DragEventArgs e) {
			var dropLocation = DropLocation.Below;

			var treeView = sender as TreeView;
			if (treeView == null) {
				return;
			}

			if (!e.Data.GetDataPresent(k_treeViewItemDataObjectName)) {
				return;
			}
			var sourceItem = e.Data.GetData(k_treeViewItemDataObjectName, true) as IHierarchicalObject;
			var currentTreeViewItem = FindParent_<TreeViewItem>(e.OriginalSource as DependencyObject);

			IHierarchicalObject targetItem = null;

			var position = e.GetPosition(e.OriginalSource as IInputElement);
			var height = (e.OriginalSource as UIElement).RenderSize.Height;
			var draggingToEmptyItem = false;
			var isExpandable = true;

			// The pointer is over empty tree space. At Y = 0 the drop goes above the first
			// top-level container, otherwise below the last one, and the half-height split and
			// child logic are skipped.
			if (currentTreeViewItem == null) {
				if (position.Y == 0.0) {
					currentTreeViewItem = treeView.ItemContainerGenerator.ContainerFromIndex(0) as TreeViewItem;
					dropLocation = DropLocation.Above;
				}
				else {
					currentTreeViewItem = treeView.ItemContainerGenerator.ContainerFromIndex(treeView.Items.Count - 1) as TreeViewItem;
					dropLocation = DropLocation.Below;
				}
				isExpandable = false;
				mk_treeViewTargetDropItemAsChild[treeView] = false;
				if (currentTreeViewItem == null) {
					return;
				}
			}

			targetItem = currentTreeViewItem.DataContext as IHierarchicalObject;

			if (isExpandable) {
				if (position.Y <= height * k_nodeDivision) {
					dropLocation = DropLocation.Above;
				}
				else {
					dropLocation = DropLocation.Below;
					// In the lower half, a target that accepts the source and allows children
					// takes it as a child. If the target has children, the drop is retargeted to
					// Above its first child, so the source lands at the front of the list. If it
					// has none, the child flag is set.
					if (targetItem.AllowDrop(sourceItem) && targetItem.AllowChildren) {
						if (targetItem.Children.Count > 0) {
							var firstChildItem = currentTreeViewItem.ItemContainerGenerator.ContainerFromIndex(0) as TreeViewItem;
							if (firstChildItem == null) {
								// A collapsed node has no child containers until it is expanded.
								currentTreeViewItem.IsExpanded = true;
								currentTreeViewItem.UpdateLayout();
								firstChildItem = currentTreeViewItem.ItemContainerGenerator.ContainerFromIndex(0) as TreeViewItem;
								if (firstChildItem == null) {
									return;
								}
							}
							dropLocation = DropLocation.Above;
							targetItem = targetItem.Children[0];
							currentTreeViewItem = firstChildItem;
						}
						else {
							draggingToEmptyItem = true;
							mk_treeViewTargetDropItemAsChild[treeView] = true;
						}
					}
					else {
						mk_treeViewTargetDropItemAsChild[treeView] = false;
					}
				}
			}

			// Depth places the adorner's indent; an empty target gets one level deeper to show the
			// drop will nest under it.
			var depth = IHierarchicalObjectOps.GetObjectDepth(currentTreeViewItem.DataContext as IHierarchicalObject);

			var adornerLayer = AdornerLayer.GetAdornerLayer(treeView);
			var scroller = ControlOps.FindChild<ScrollViewer>(treeView);
			var newAdorner = new TreeViewDragDropAdorner(currentTreeViewItem, dropLocation == DropLocation.Above,
				draggingToEmptyItem ? depth + 1 : depth, scroller.HorizontalOffset, scroller.ViewportWidth);
			// The previous adorner is removed before the new one is added, so only one marker is
			// shown per tree.
			ClearAdorner_(treeView);
			adornerLayer.Add(newAdorner);
			mk_treeViewAdorners[treeView] = newAdorner;
			mk_treeViewTargetDropItem[treeView] = new TreeViewDraggableItem(dropLocation, targetItem);
		}


		private static void OnTreeViewDragLeave_(object sender, DragEventArgs e) {
			var treeView = sender as TreeView;
			if (treeView == null) {
				return;
			}

			// The adorner is removed only once the tree reports that the mouse is no longer over
			// it.
			if (!treeView.IsMouseOver) {
				ClearAdorner_(treeView);
			}
		}


		private static void OnTreeViewDrop_(object sender, DragEventArgs e) {
			var treeView = sender as TreeView;
			if (treeView == null) {
				return;
			}

			var targetItem = mk_treeViewTargetDropItem[treeView];
			if (targetItem == null) {
				return;
			}

			var targetNode = targetItem.Object;
			if (targetNode == null) {
				return;
			}

			var selectedNode = e.Data.GetData(k_treeViewItemDataObjectName, true) as IHierarchicalObject;
			if (selectedNode == null) {
				return;
			}

			var targetParent = targetNode.Parent;

			// The move goes ahead only if the target is not inside the dragged node's subtree, is
			// not the dragged node, has a parent that is not the dragged node, and that parent
			// accepts the drop.
			if (!HasParent_(targetNode, selectedNode) && (targetNode != selectedNode) && targetParent.AllowDrop(selectedNode) &&
			    (targetParent != selectedNode)) {
				if (selectedNode.Parent != null) {
					// The node is removed before the index is read, so moves within one parent see
					// the shortened list. For [A, B, C], dragging A below C removes A, finds C at
					// 1 and inserts at 2, giving [B, C, A].
					selectedNode.Parent.Children.Remove(selectedNode);
				}

				// Math.Max turns a missing target (-1) into index 0.
				var targetIndex = Math.Max(0, targetParent.Children.IndexOf(targetNode));

				if (targetItem.Location == DropLocation.Above) {
					targetParent.Children.Insert(targetIndex, selectedNode);
				}
				else {
					if (mk_treeViewTargetDropItemAsChild[treeView]) {
						targetNode.Children.Add(selectedNode);
						targetParent = targetNode;
					}
					else {
						targetParent.Children.Insert(targetIndex + 1, selectedNode);
					}
					mk_treeViewTargetDropItemAsChild[treeView] = false;
				}
				selectedNode.Parent = targetParent;
			}

			// Cleanup, reselection and the DropDone call run whether or not the move above was
			// made.
			mk_treeViewTargetDropItem[treeView] = null;
			ClearAdorner_(treeView);
			IHierarchicalObjectOps.SelectTreeViewItem(treeView, selectedNode);

			var dropDone = GetDropDone(treeView);
			dropDone?.Invoke();
		}


		private static void ClearAdorner_(TreeView treeView) {
			var layer = AdornerLayer.GetAdornerLayer(treeView);

			if (mk_treeViewAdorners.ContainsKey(treeView)) {
				var oldAdorner = mk_treeViewAdorners[treeView];
				if (oldAdorner != null) {
					layer.Remove(oldAdorner);
				}
			}
		}


		private static void StartDrag_(TreeView treeView) {
			if (treeView == null) {
				return;
			}

			if (!GetDragDrop(treeView)) {
				return;
			}

			var item = treeView.SelectedItem as IHierarchicalObject;
			if (item == null) {
				return;
			}

			var dataObject = new DataObject(k_treeViewItemDataObjectName, item);
			// DoDragDrop runs until the drop ends, so DragOver and Drop are raised while this call
			// is still in progress.
			DragDrop.DoDragDrop(treeView, dataObject, DragDropEffects.All);
		}


		/// <summary>
		/// Walks up the visual tree from the parent of child and returns the first ancestor of type
		/// T, or null once the root is passed.
		/// </summary>
		private static T FindParent_<T>(DependencyObject child) where T : DependencyObject {
			if (child == null) {
				return null;
			}

			var parentObject = VisualTreeHelper.GetParent(child);

			return parentObject is T ? (parentObject as T) : FindParent_<T>(parentObject);
		}


		/// <summary>
		/// Walks the Parent chain upward. For example, if C's parent is B and B's parent is A, then
		/// HasParent_(C, A) checks B, recurses on B and returns true.
		/// </summary>
		private static bool HasParent_(IHierarchicalObject child, IHierarchicalObject parent) {
			if (child == null || parent == null) {
				return false;
			}

			if (child.Parent == null) {
				return false;
			}

			if (child.Parent == parent) {
				return true;
			}

			return HasParent_(child.Parent, parent);
		}
	}
}
