/*
 * Adds item removal and drag-and-drop reordering to a virtualized tree whose items implement
 * IHierarchicalObject. A left press records a drag origin, and once the mouse moves past the
 * system drag threshold the selected nodes are packed into a DataObject and DoDragDrop starts.
 * During a drag, OnDragOver picks a target node and a location (above, below or as a child), draws
 * an adorner and runs a timer that scrolls near the top and bottom edges. It stores the target in
 * fields that OnDrop reads to move the items between Children collections. The Delete key calls
 * RemoveSelectedItems, which may lift a removed folder's contents into its parent.
 */
using GuiClr.Containers;
using GuiClr.Utils;
using System.Collections.Generic;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Linq;

namespace GuiClr.Controls
{
    public class EditableVirtualizedTreeView : VirtualizedTreeView, IDisposable
    {
        //-----------------------------------------------------------------------
        public EditableVirtualizedTreeView()
        {
            // AllowDrop must be true for WPF to raise OnDragOver and OnDrop on this control.
            AllowDrop = true;
            m_bDropAsChild = false;
            // A 33 ms interval gives about 30 ticks a second; each tick moves the scroll bar 10
            // units, so auto-scroll runs at roughly 300 units a second.
            m_scrollTimer.Interval = new System.TimeSpan(0, 0, 0, 0, 33);
            m_scrollTimer.Tick += new System.EventHandler(OnScrollTimerTick_);
        }

        //-----------------------------------------------------------------------
        public bool PruneChildrenOnRemoval
        { get; set; }

        //-----------------------------------------------------------------------
        public void Dispose()
        {
            if (m_scrollTimer != null)
            {
                m_scrollTimer.Stop();
                m_scrollTimer.IsEnabled = false;
                // Unsubscribing with a new delegate instance works because delegates compare equal
                // by target and method.
                m_scrollTimer.Tick -= new System.EventHandler(OnScrollTimerTick_);
            }
        }
        
        //-----------------------------------------------------------------------
        public void RemoveSelectedItems()
        {
            // Removal is all or nothing: if any selected item is not removable, no item is
            // removed.
            if (!IsAllSelectedRemovable)
            {
                return;
            }

            // The selection is copied to a list first because the loop removes entries from
            // SelectedItems, and changing a collection while it is being enumerated throws.
            foreach (object item in SelectedItems.Cast<object>().ToList())
            {
                Node node = GetNodeWithItem_(item);
                // An item with no node in the tree is only taken out of the selection.
                if (node == null)
                {
                    SelectedItems.Remove(item);
                    continue;
                }

                Node parentNode = node.Parent;
                // Root nodes and nodes whose item or parent item is not an IHierarchicalObject are
                // skipped and stay selected.
                if (parentNode == null || !(node.Item is GuiClr.Containers.IHierarchicalObject) || !(parentNode.Item is GuiClr.Containers.IHierarchicalObject))
                {
                    continue;
                }

                var itemToRemove = item as IHierarchicalObject;
                if (!(itemToRemove is IUserRemovable)
                 || !((IUserRemovable)itemToRemove).IsUserRemovable)
                {
                    continue;
                }

                var parent = parentNode.Item as IHierarchicalObject;
                // RemoveItem_ runs before the item leaves its parent's Children because it finds
                // the parent through the item's node, which must still be in the tree.
                RemoveItem_(itemToRemove);
                parent.Children.Remove(itemToRemove); // this updates the tree view
                SelectedItems.Remove(item);
            }

            // The selection collapses to the first item still selected, or to null when none
            // remain, and the focus tracking follows it.
            SelectedItem = SelectedItems.Count > 0 ? SelectedItems[0] : null;
            m_lastFocusedItem = SelectedItem;
        }

        //-----------------------------------------------------------------------
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base handler runs first, so its own key handling is kept and Delete only adds
            // removal on top of it.
            base.OnKeyDown(e);
            switch (e.Key)
            {
                case Key.Delete:
                    RemoveSelectedItems();
                    break;
            }
        }

        //-----------------------------------------------------------------------
        public bool IsAllSelectedRemovable
        {
            get
            {
                // This returns false only when both the multi-selection and the single selection
                // are null.
                if (SelectedItems == null
                 && SelectedItem == null)
                {
                    return false;
                }

                // A non-empty multi-selection decides the result: every entry must implement
                // IUserRemovable and report IsUserRemovable. An empty list falls back to checking
                // SelectedItem alone.
                if (SelectedItems != null && SelectedItems.Count > 0)
                {
                    return SelectedItems.Cast<object>().All(
                              i => i is IUserRemovable
                              && ((IUserRemovable)i).IsUserRemovable);
                }

                return SelectedItem is IUserRemovable
                    && ((IUserRemovable)SelectedItem).IsUserRemovable;
            }
        }

        //-----------------------------------------------------------------------
        private void RemoveItem_(IHierarchicalObject objToRemove)
        {
            // Without pruning, only folders keep their contents. With pruning on, the method runs
            // on but keeps nothing, so the children leave the tree with the removed item.
            if (!PruneChildrenOnRemoval && !(objToRemove is IFolderObject))
            {
                return;
            }
            var childrenToPreserve = new List<IHierarchicalObject>();
            if (!PruneChildrenOnRemoval)
            {
                // Direct non-folder children are kept as they are. A child folder is replaced by
                // its flattened non-folder contents. Example: removing folder A that holds item x
                // and folder B with item y moves x and y into A's parent, and B is dropped.
                foreach (IHierarchicalObject child in objToRemove.Children)
                {
                    if (child is IFolderObject)
                    {
                        childrenToPreserve.AddRange(GetChildObjects_(child as IFolderObject));
                        continue;
                    }

                    childrenToPreserve.Add(child);
                }
            }

            var node = GetNodeWithItem_(objToRemove);
            // Children are re-homed only when the removed item has a parent node whose item is an
            // IHierarchicalObject.
            if (node != null && node.Parent != null && node.Parent.Item != null)
            {
                var parent = node.Parent.Item as IHierarchicalObject;
                if (!PruneChildrenOnRemoval && parent != null)
                {
                    foreach (var child in childrenToPreserve)
                    {
                        // Parent is set before the add. Preserved children go to the end of the
                        // parent's Children, not to the removed item's position.
                        child.Parent = parent;
                        parent.Children.Add(child);
                    }
                }
            }
        }

        /// <summary>
        /// Enumerate all child items including child groups into a flat list
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        private List<IHierarchicalObject> GetChildObjects_(IFolderObject group)
        {
            // The walk is depth-first and omits folders themselves. A non-folder object is added
            // as a unit and its own children are not expanded. A null group yields an empty list.
            var result = new List<IHierarchicalObject>();
            if (group == null)
            {
                return result;
            }

            foreach (var obj in group.Children)
            {
                if (obj is IFolderObject)
                {
                    result.AddRange(GetChildObjects_(obj as IFolderObject));
                    continue;
                }

                result.Add(obj);
            }

            return result;
        }

        //-----------------------------------------------------------------------
        protected override void OnPreviewMouseMove(MouseEventArgs mouseEventArgs)
        {
            // The hit test finds whatever is under the pointer, so a drag that starts on a scroll
            // bar still moves the thumb and is not read as an item drag.
            var result = VisualTreeHelper.HitTest(this, mouseEventArgs.GetPosition(this));
            if (result != null)
            {
                var scrollbar = ControlOps.FindParent<ScrollBar>(
                    result.VisualHit, control => true);
                if (scrollbar != null)
                {
                    return; // allow scrollbar dragging to work
                }
            }

            if (mouseEventArgs.OriginalSource is TextBox)
            {
                return;
            }

            var parent = ControlOps.FindParent<TextBox>(mouseEventArgs.OriginalSource as DependencyObject, control => true);
            if (parent != null)
            {
                return; // if mouse is over a textbox we do not need to do any processing because the textbox controls will be attending to this issue (we don't want to break textbox dragging)
            }

            // k_emptyPoint (-1,-1) means no press is pending. A drag starts only after a recorded
            // press while the left button is still held.
            if (m_dragOrigin != k_emptyPoint
             && mouseEventArgs.LeftButton == MouseButtonState.Pressed)
            {
                Point currentPosition = mouseEventArgs.GetPosition(this);
                
                //test drag distance--------------
                if ( (Math.Abs(currentPosition.X - m_dragOrigin.X) > SystemParameters.MinimumHorizontalDragDistance)
                  || (Math.Abs(currentPosition.Y - m_dragOrigin.Y) > SystemParameters.MinimumVerticalDragDistance) )
                {
                    // The node is taken at the press point, not at the current pointer, so a fast
                    // move still drags the row that was pressed.
                    var node = GetNodeAtPoint_(new Point(m_dragOrigin.X, m_dragOrigin.Y));
                    if (node == null)
                    {
                        return;
                    }

                    // An IDraggable item must report IsDraggable and be selected. Items that do
                    // not implement IDraggable skip this check.
                    if (node.Item is IDraggable)
                    {
                        IDraggable draggable = node.Item as IDraggable;
                        if (!draggable.IsDraggable
                         || !SelectedItems.Contains(draggable))
                        {
                            return;
                        }
                    }

                    // The payload holds the nodes of every selected item, not only the pressed
                    // one. Selected items with no node are left out.
                    var selectedNodes = new List<Node>();
                    foreach (object item in SelectedItems)
                    {
                        Node containerNode = GetNodeWithItem_(item);
                        if (containerNode != null)
                        {
                            selectedNodes.Add(containerNode);
                        }
                    }

                    // WPF's DoDragDrop returns only when the drop or cancel finishes. The origin
                    // is then reset, so further moves do not start a second drag.
                    DragDrop.DoDragDrop(this, new DataObject(k_treeViewItemDataObjectName, selectedNodes), DragDropEffects.All);
                    m_dragOrigin = k_emptyPoint;
                }
            }
        }

        //-----------------------------------------------------------------------
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs mouseButtonEventArgs)
        {
            var result = VisualTreeHelper.HitTest(this, mouseButtonEventArgs.GetPosition(this));
            if (mouseButtonEventArgs.OriginalSource is TextBox)
            {
                return;
            }
            if (result != null)
            {
                var scrollbar = ControlOps.FindParent<ScrollBar>(
                    result.VisualHit, control => true);
                if (scrollbar != null)
                {
                    return; // allow scrollbar dragging to work
                }
            }

            var parent = ControlOps.FindParent<TextBox>(mouseButtonEventArgs.OriginalSource as DependencyObject, control => true);
            if (parent != null)
            {
                return; // if mouse is over a textbox we do not need to do any processing because the textbox controls will be attending to this issue (we don't want to break textbox dragging)
            }
            
            // topLeft (0,0) converted to screen coordinates is the control's screen origin.
            // IsMouseWithinBounds_ compares the cursor from CursorOps against it.
            System.Windows.Point controlPosition = PointToScreen(topLeft);
            System.Windows.Point mousePosition = CursorOps.GetMouseCursor();
            if (IsMouseWithinBounds_(mousePosition, controlPosition))
            {
                // A press inside the view ends any earlier out-of-window state, so OnDragOver and
                // OnDrop respond again.
                m_bIsDraggingOutsideWindow = false;
            }

            if (mouseButtonEventArgs.LeftButton == MouseButtonState.Pressed)
            {
                // The origin is stored in control coordinates, the same space that
                // OnPreviewMouseMove measures against.
                m_dragOrigin = mouseButtonEventArgs.GetPosition(this);
            }
        }

        //-----------------------------------------------------------------------
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            if (m_bIsDraggingOutsideWindow)
            {
                // Moving back over the control also clears the out-of-window state set in
                // OnDragLeave.
                m_bIsDraggingOutsideWindow = false;
            }

            base.OnMouseEnter(e);
        }

        //-----------------------------------------------------------------------
        protected override void OnDragLeave(DragEventArgs e)
        {
            // A leave raised from a TextBlock keeps the adorner. A leave from any other element
            // clears it.
            if (!(e.OriginalSource is TextBlock))
            {
                ClearDragDropAdorner_();
            }

            // Auto-scroll always stops on a leave and restarts only from OnDragOver.
            if (m_scrollTimer.IsEnabled)
            {
                m_scrollTimer.Stop();
            }

            System.Windows.Point originInScreen = PointToScreen(topLeft);
            System.Windows.Point mousePosition = CursorOps.GetMouseCursor();
            // A true exit past the view bounds sets the flag, and OnDragOver and OnDrop then
            // ignore events until the mouse re-enters or a new press happens.
            if (!IsMouseWithinBounds_(mousePosition, originInScreen))
            {
                m_bIsDraggingOutsideWindow = true;
                ClearDragDropAdorner_();
            }
        }

        //-----------------------------------------------------------------------
        private bool IsMouseWithinBounds_(System.Windows.Point mousePosition, System.Windows.Point controlPosition)
        {
            // The cursor point passes through GeometryOps.DeScale, and the width and height of
            // ViewBounds_ pass through ScaleX and ScaleY. The test then checks the cursor's offset
            // from the control's screen origin against those adjusted bounds.
            mousePosition = GeometryOps.DeScale(mousePosition);

            var viewport = new System.Windows.Point(mousePosition.X - controlPosition.X,
                                       mousePosition.Y - controlPosition.Y);
            var adjustedBounds = new Rect(ViewBounds_.X, ViewBounds_.Y, GeometryOps.ScaleX(ViewBounds_.Width), GeometryOps.ScaleY(ViewBounds_.Height));
            if (adjustedBounds.Contains(viewport))
            {
                return true;
            }

            return false;
        }

        //-----------------------------------------------------------------------
        protected override void OnDragOver(DragEventArgs dragEventArgs)
        {
            DropLocation location = DropLocation.Below;
            if (m_bIsDraggingOutsideWindow)
            {
                return;
            }
            // Only data in this control's own format is handled; any other dragged data is
            // ignored.
            if (!dragEventArgs.Data.GetDataPresent(k_treeViewItemDataObjectName))
            {
                return;
            }
            System.Windows.Point mousePosition = dragEventArgs.GetPosition(this);
            // The scroll band is 8% of the height at each edge. Example: at 500 pixels high the
            // band is 40, so y < 40 scrolls up and y > 460 scrolls down.
            double autoScrollMargin = ActualHeight * 0.08;
            if (mousePosition.Y < autoScrollMargin)
            {
                // Scrolling up starts only if the scroll bar is not already at its minimum. The
                // lower branch checks the maximum in the same way.
                if (Math.Abs(m_scrollBar.Value - m_scrollBar.Minimum) > 0.00001f)
                {
                    m_bAutoScrollUp = true;
                    if (!m_scrollTimer.IsEnabled)
                    {
                        m_scrollTimer.Start();
                    }
                }
            }
            else if (mousePosition.Y > (ActualHeight - autoScrollMargin))
            {
                if (Math.Abs(m_scrollBar.Value - m_scrollBar.Maximum) > 0.00001f)
                {
                    m_bAutoScrollUp = false;
                    if (!m_scrollTimer.IsEnabled)
                    {
                        m_scrollTimer.Start();
                    }
                }
            }
            else
            {
                // Between the bands the pointer is over normal rows, so auto-scroll stops.
                if (m_scrollTimer.IsEnabled)
                {
                    m_scrollTimer.Stop();
                }
            }

            var node = GetNodeAtPoint_(mousePosition);
            if (node == null)
            {
                // Empty space below the rows falls back to the bottom-most displayed row, so
                // dropping there places items after it.
                node = GetLastNode_();
                if (node == null)
                {
                    return; // no node to drop on, abort
                }
            }

            var item = node.Item as IHierarchicalObject;
            if (item == null)
            {
                return; // node does not contain an object we care about, abort
            }

            // The pointer position is taken relative to the row's element for the half-height test
            // below.
            System.Windows.Point positionInContainer = dragEventArgs.GetPosition(node.Element as IInputElement);

            var selectedNodes = dragEventArgs.Data.GetData(k_treeViewItemDataObjectName, true) as List<Node>;
            if (selectedNodes == null)
            {
                return;
            }

            m_bDropAsChild = false;
            // The upper half of a row means Above. Example: for a row 20 high, y = 8 gives Above
            // and y = 14 falls to Below or child.
            if(positionInContainer.Y <= (node.Element.ActualHeight / 2))
	        {
                location = DropLocation.Above;
            }
            else
            {
                location = DropLocation.Below;

                // Every dragged item must pass the hovered item's AllowDrop. A single refusal
                // turns a lower-half drop into a plain Below.
                bool bChildrenAllowed = true;
                foreach (var selectedNode in selectedNodes)
                {
                    if(!item.AllowDrop(selectedNode.Item as IHierarchicalObject))
                    {
                        bChildrenAllowed = false;
                    }
                }
                if(bChildrenAllowed && item.AllowChildren && CanDropItemAsChild)
                {
                    //if children exist and node is expanded drop above the firest child in the list 
                    //this is for better visual effect where the drop adorner is indented below and to the right of the container node
                    if (item.Children.Count > 0 && node.IsExpanded)
                    {
                        // An expanded row that has children is re-targeted to its first child with
                        // Above. This places the item at the top of the children and indents the
                        // adorner under the container.
                        location = DropLocation.Above;
                        node = node.Children.FirstOrDefault();
                        item = node.Item as IHierarchicalObject;
                    }
                    else
                    {
                        m_bDropAsChild = true;
                    }
                }
            }

            // The previous adorner is cleared on each drag-over event before a new one may be
            // drawn, so only one marker shows.
            ClearDragDropAdorner_();
            if (node != null && item != null)
		    {
                Rect bounds = GetBoundsOfNode_(node, false);
                // A marker is drawn only when the target row lies fully within the control's
                // height. Rows partly scrolled out get no adorner but are still recorded as the
                // target.
                if (!(bounds.Top < 0) && !(bounds.Bottom > ActualHeight))
                {
                    // The marker is indented 20 for Above or Below and 40 for a child drop.
                    double horizontalOffset = k_nodeDragDropAdornerIndentation;
                    if (m_bDropAsChild)
                    {
                        horizontalOffset += k_nodeDragDropAdornerIndentation;
                    }

                    AdornerLayer layer = AdornerLayer.GetAdornerLayer(this);
                    m_dragDropAdorner = new TreeViewDragDropAdorner(node.Element, location == DropLocation.Above)
                    {
                        HorizontalOffset = horizontalOffset
                    };
                    layer.Add(m_dragDropAdorner);
                }
	        }
            // These fields carry the decision to OnDrop and are set even when no adorner was
            // drawn.
            m_dropTargetObject = node;
            m_dropTargetLocation = location;
        }

        //-----------------------------------------------------------------------
        private Node GetLastNode_()
        {
            // Starting from the last top-level node, the loop follows the last child of each
            // expanded level to reach the bottom-most displayed row.
            var lastNode = ChildNodes_.LastOrDefault();
            if (lastNode == null)
            {
                return null;
            }

            if (!lastNode.IsExpanded)
            {
                return lastNode;
            }

            Node previousNode = lastNode;
            // The walk ends at a collapsed node or a node with no children. Example: root R
            // expanded with its last child C collapsed returns C, and it also returns C when C is
            // expanded but empty.
            while (lastNode != null)
            {
                lastNode = lastNode.Children.LastOrDefault();
                if (lastNode != null)
                {
                    previousNode = lastNode;
                }
                if(!previousNode.IsExpanded)
                {
                    break;
                }
            }
            return previousNode;
        }

        //-----------------------------------------------------------------------
        private void OnScrollTimerTick_(object sender, EventArgs eventArgs)
        {
            if (m_bAutoScrollUp)
            {
                m_scrollBar.Value -= 10;
            }
            else
            {
                m_scrollBar.Value += 10;
            }
            // UpdateVisibleNodes_ refreshes the virtualized rows for the new scroll position.
            UpdateVisibleNodes_();

            // The scroll bar keeps its Value within its range, so reaching either end stops the
            // timer.
            if (Math.Abs(m_scrollBar.Value - m_scrollBar.Maximum) < 0.0001f || Math.Abs(m_scrollBar.Value - m_scrollBar.Minimum) < 0.0001f)
            {
                m_scrollTimer.Stop();
            }
        }

        //-----------------------------------------------------------------------
        protected override void OnDrop(DragEventArgs dragEventArgs)
        {
            // A target must have been recorded by OnDragOver.
            if (m_dropTargetObject == null)
            {
                return; // the drop column was not found, abort
            }

            if (!dragEventArgs.Data.GetDataPresent(k_treeViewItemDataObjectName))
            {
                return; // if the input data does not contain what we are looking for we discard the drag operation
            }

            if (m_bIsDraggingOutsideWindow)
            {
                return;
            }

            Node targetNode = m_dropTargetObject;
            IHierarchicalObject targetItem = targetNode.Item as IHierarchicalObject;
            var selectedNodes = dragEventArgs.Data.GetData(k_treeViewItemDataObjectName, true) as List<Node>;
            if (selectedNodes == null)
            {
                return;
            }

            var sourceItems = new List<IHierarchicalObject>();
            selectedNodes.
                Where(s => s.Item is IHierarchicalObject).
                ToList().
                ForEach(s => sourceItems.Add(s.Item as IHierarchicalObject));

            // The target must have a parent item, so top-level nodes cannot be drop targets.
            var targetParent = targetNode.Parent == null ? null : targetNode.Parent.Item as IHierarchicalObject;
            if (targetItem == null
             || sourceItems.Any() == false
             || targetParent == null)
            {
                return; // invalid data
            }
            
            // A drop onto one of the dragged rows moves nothing, but the cleanup at the end still
            // runs.
            if(!selectedNodes.Contains(targetNode))
            {
                // The target's parent must accept every dragged item, even when the drop is as a
                // child.
                bool bChildrenAllowed = true;
                foreach (var node in selectedNodes)
                {
                    if (!targetParent.AllowDrop(node.Item as IHierarchicalObject))
                    {
                        bChildrenAllowed = false;
                        break;
                    }
                }

                if (bChildrenAllowed)
                {
                    // The target is checked against the dragged items' subtrees so that an item is
                    // never moved into its own descendants.
                    if (IsAncestorSelected_(targetItem, sourceItems))
                    {
                        // dragging an item into another selected parent's children list is not allowed
                    }

                    else
                    {
                        // Sorting into tree order (pre-order over the nodes) makes the inserts
                        // keep the items' visual order. Items not found among the nodes drop out
                        // of the list.
                        sourceItems = HierarchicalSort_(sourceItems);

                        //remove child objects whose parent are also selected
                        sourceItems.RemoveAll(item =>
                        {
                            // A dragged item whose ancestor is also dragged is removed from the
                            // list, because it moves together with that ancestor.
                            return IsAncestorSelected_(item, sourceItems);
                        });

                        //Remove all items and Update the collection
                        foreach (IHierarchicalObject item in sourceItems)
                        {
                            // Removal is tried on the target's parent first and otherwise on the
                            // item's own parent.
                            if (!targetParent.Children.Remove(item))
                                item.Parent.Children.Remove(item);
                        }

                        // The index is read after the removals, so it matches the shrunk list. Max
                        // clamps a missing target (-1) to 0.
                        int targetIndex = Math.Max(0, targetParent.Children.IndexOf(targetItem));

                        //Add all items back at the target location
                        foreach (IHierarchicalObject item in sourceItems)
                        {
                            // Each item is inserted at the target's index plus its position in the
                            // sorted list. Example: with targetIndex 3 and three items, Above uses
                            // 3, 4, 5 and Below uses 4, 5, 6.
                            int index = sourceItems.IndexOf(item);

                            if (m_dropTargetLocation == DropLocation.Above)
                            {
                                targetParent.Children.Insert(targetIndex + index, item);
                            }
                            else if (m_bDropAsChild && CanDropItemAsChild)
                            {
                                // A child drop appends to the target's own Children. targetParent
                                // is switched to the target item so that the Parent assignment
                                // below points at it.
                                targetItem.Children.Add(item);
                                targetParent = targetNode.Item as IHierarchicalObject;
                            }
                            else
                            {
                                targetParent.Children.Insert(targetIndex + index + 1, item);
                            }

                            item.Parent = targetParent;
                        }
                        
                        m_bDropAsChild = false;
                    }
                }
            }
            
            // This cleanup runs whether or not a move happened, ending auto-scroll, the marker and
            // the recorded target.
            if (m_scrollTimer.IsEnabled)
            {
                m_scrollTimer.Stop();
            }
            ClearDragDropAdorner_();
            m_dragOrigin = k_emptyPoint;
            m_bDropAsChild = false;
            m_dragDropAdorner = null;
            m_dropTargetObject = null;
        }

        //-----------------------------------------------------------------------
        private bool IsAncestorSelected_(IHierarchicalObject selectedItem, List<IHierarchicalObject> selectedItems)
        {
            bool bBlockDrop = false;
            // Only ancestors are checked, not the item itself. Containment uses the list's
            // Contains.
            var objectParent = selectedItem.Parent;
            while (objectParent != null)
            {
                if (selectedItems.Contains(objectParent))
                {
                    bBlockDrop = true;
                    break;
                }
                objectParent = objectParent.Parent;
            }

            return bBlockDrop;
        }

        //-----------------------------------------------------------------------
        private List<IHierarchicalObject> HierarchicalSort_(List<IHierarchicalObject> selectedItems)
        {
            var items = new List<IHierarchicalObject>();
            // A fresh list is filled by a depth-first walk from the top-level nodes.
            return SortItem_(ChildNodes_, selectedItems, items);
        }

        //-----------------------------------------------------------------------
        private List<IHierarchicalObject> SortItem_(IEnumerable<Node> childNodes, List<IHierarchicalObject> selectedItems, List<IHierarchicalObject> sortedItems)
        {
            foreach (Node node in childNodes)
            {
                var item = node.Item as IHierarchicalObject;
                if (selectedItems.Contains(item))
                {
                    sortedItems.Add(node.Item as IHierarchicalObject);
                }

                // The recursion runs after the node itself, so a parent always comes before its
                // descendants.
                SortItem_(node.Children, selectedItems, sortedItems);
            }

            return sortedItems;
        }

        //-----------------------------------------------------------------------
        private void ClearDragDropAdorner_()
        {
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(this);
            // The adorner is removed from the layer but the field keeps its reference until OnDrop
            // resets it.
            if(m_dragDropAdorner != null)
            {
                layer.Remove(m_dragDropAdorner);
            }
        }

        //-----------------------------------------------------------------------
        private static bool HasParent_(IHierarchicalObject child, IHierarchicalObject parent)
        {
            // This walks the Parent chain recursively and compares references. A null on either
            // side, or reaching a root, gives false.
            if (child == null
             || parent == null)
            {
                return false;
            }
            if (child.Parent == null)
            {
                return false;
            }
            if (child.Parent == parent)
            {
                return true;
            }

            return HasParent_(child.Parent, parent);
        }

        //-----------------------------------------------------------------------
        private const double k_nodeDragDropAdornerIndentation = 20;
        private enum DropLocation
        {
            Above,
            Below
        }

        /// <summary>
        /// Sentinel meaning no drag press is recorded. The mouse-move test compares against it.
        /// </summary>
        private static readonly Point k_emptyPoint = new Point(-1, -1);
        private TreeViewDragDropAdorner m_dragDropAdorner;
        /// <summary>
        /// Target row chosen by OnDragOver and consumed by OnDrop.
        /// </summary>
        private VirtualizedTreeView.Node m_dropTargetObject;
        private DropLocation m_dropTargetLocation;
        private bool m_bDropAsChild;
        /// <summary>
        /// Clipboard format name that marks a drag payload as a list of this control's nodes.
        /// </summary>
        private const string k_treeViewItemDataObjectName = "VirtualizedTreeViewDataObject";
        private Point m_dragOrigin = k_emptyPoint;
        private bool m_bAutoScrollUp;
        private bool m_bIsDraggingOutsideWindow;
        /// <summary>
        /// Control-space origin converted with PointToScreen for the bounds tests.
        /// </summary>
        private Point topLeft = new Point(0, 0);
        private readonly DispatcherTimer m_scrollTimer = new DispatcherTimer();

        #region Exposed Dependency Properties
        /// <summary>
        /// Register the DependencyProperty
        /// </summary>
        public static readonly DependencyProperty CanDropItemAsChildProperty = DependencyProperty.Register(
            "CanDropItemAsChild",
            typeof(bool),
            typeof(EditableVirtualizedTreeView),
            new UIPropertyMetadata(true));

        /// <summary>
        /// This is the CanDropItemAsChild Dependency property backer.
        /// </summary>
        public bool CanDropItemAsChild
        {
            get { return (bool)GetValue(CanDropItemAsChildProperty); }
            // When false, a lower-half hover never becomes a child drop and is treated as Below.
            set { SetValue(CanDropItemAsChildProperty, value); }
        }
        #endregion
    }
}
