/*
 * Implements a generic owner-drawn list control that holds items of a ListViewItem subtype in a
 * List. The list can be ordered by group name and then by a pluggable comparer, and is shown under
 * a column header with its own vertical scroll bar. Each add, remove or resort edits the list,
 * recalculates item positions from the first affected index, reruns DoLayout_ to size the content
 * area and scroll bar, and shifts m_selectedIndex so it still points at the same item. Selection
 * goes through SelectItem_, which can raise a vetoable changing event, flips item Selected flags
 * and scrolls the new item into view. Mouse handling tracks a hot item, turns a press on a
 * draggable item into a drag shown by a translucent window that follows the cursor, and runs a
 * timer-driven auto-scroll near the content edges.
 */
using EagleCs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using GuiClr.Base.Helpers;
using NativeInterop;

namespace GuiClr.Base.Controls
{
    public partial class ListView<ItemT> : Control, IComparer<ItemT> where ItemT : ListViewItem
    {

        #region Events

        /// <summary>
        /// Raised after the selection changes through SelectItem_ with its event flag set, or when
        /// ClearItems drops a selection; the SelectedItem and SelectedIndex setters pass false, so
        /// setting them from code does not raise it.
        /// </summary>
        public event VoidHandler SelectedItemChanged;
        /// <summary>
        /// Handlers can set the ref flag to false to veto a selection change; only mouse-down
        /// selection asks for it, because it is the only caller passing true for the changing flag.
        /// </summary>
        public event BooleanUpdatableHandler SelectedItemChanging;
        public event ListItemHandler ItemDoubleClicked;
        public event ColumnSortHandler ColumnSort;
        /// <summary>
        /// Raised on every mouse move during a drag; the handler's return value decides whether the
        /// cursor shows as a normal pointer or as the No cursor.
        /// </summary>
        public event ListItemDragHandler ListItemDragged;
        public event ListItemDragHandler ListItemDropped;
        /// <summary>
        /// Raised by EndDrag_ whenever a drag was in progress, which includes the end of a drag
        /// that was just reported as dropped, and losing focus or disposal mid-drag.
        /// </summary>
        public event VoidHandler ListItemDragCancelled;

        protected void raise_SelectedItemChanged()
        {
            SelectedItemChanged?.Invoke();
        }

        protected void raise_SelectedItemChanging(ref bool bCanChange)
        {
            SelectedItemChanging?.Invoke(ref bCanChange);
        }

        protected void raise_ItemDoubleClicked(ItemT pItem)
        {
            ItemDoubleClicked?.Invoke(pItem);
        }

        protected void raise_ColumnSort(int index, bool bSortAscending)
        {
            ColumnSort?.Invoke(index, bSortAscending);
        }

        /// <summary>
        /// With no handlers attached the null-conditional yields null and the drag reports false,
        /// so the cursor shows the No cursor.
        /// </summary>
        protected bool raise_ListItemDragged(ItemT pItem, Point screenPoint)
        {
            return ListItemDragged?.Invoke(pItem, screenPoint) ?? false;
        }

        /// <summary>
        /// The return value is not used by OnMouseUp; a drop ends the drag either way.
        /// </summary>
        protected bool raise_ListItemDropped(ItemT pItem, Point screenPoint)
        {
            return ListItemDropped?.Invoke(pItem, screenPoint) ?? false;
        }

        protected void raise_ListItemDragCancelled()
        {
            ListItemDragCancelled?.Invoke();
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Returning true from a drag handler means the item may be dropped at the given screen
        /// point.
        /// </summary>
        public delegate bool ListItemDragHandler(ItemT pItem, Point screenPoint);
        public delegate void ListItemHandler(ItemT pItem);

        #endregion

        #region Properties

        /// <summary>
        /// Returns the live backing list, so edits made through it skip the position, layout and
        /// selection bookkeeping that the Add, Remove and Resort methods do.
        /// </summary>
        public List<ItemT> Items
        {
            get { return m_items; }
        }

        public int Count
        {
            get { return m_items.Count; }
        }

        /// <summary>
        /// Assigning the same value does nothing; only a real change triggers a repaint.
        /// </summary>
        public int HilightedGroup
        {
            get { return m_hilightedGroup; }
            set
            {
                if (m_hilightedGroup != value)
                {
                    m_hilightedGroup = value;
                    Invalidate();
                }
            }
        }

        public bool HilightList
        {
            get { return m_bHilightList; }
            set
            {
                if (m_bHilightList != value)
                {
                    m_bHilightList = value;
                    Invalidate(); 
                }
            }
        }

        /// <summary>
        /// Returns null when nothing is selected (index -1) or when the stored index has fallen out
        /// of range.
        /// </summary>
        public ItemT SelectedItem
        {
            get
            {
                if (m_selectedIndex >= 0 && m_selectedIndex < m_items.Count)
                    return m_items[m_selectedIndex];

                return null;
            }

            // Null deselects; an item not found in the list is ignored and leaves the selection as
            // it was. Selection is exact with no events raised, so a non-selectable item ends up
            // deselecting.
            set
            {
                if (value == null)
                {
                    SelectItem_(-1, true, true, false, false);
                    return;
                }

                int index = IndexOf_(value);
                if (index != -1)
                {
                    SelectItem_(index, true, true, false, false);
                }
            }
        }

        public int SelectedIndex
        {
            get { return m_selectedIndex; }
            // Out-of-range values, including -1, are ignored, so this setter cannot clear the
            // selection; assign SelectedItem = null for that.
            set
            {
                if (value >= 0 && value < m_items.Count)
                {
                    SelectItem_(value, true, true, false, false);
                }
            }
        }

        public bool DrawBorder
        {
            get { return m_bDrawBorder; }

            // The border changes the content inset, so layout must be redone before repainting.
            set
            {
                if (m_bDrawBorder != value)
                {
                    m_bDrawBorder = value;
                    DoLayout_();
                    Invalidate(); 
                }
            }
        }

        /// <summary>
        /// The whole client area starting at the origin; virtual so a derived control can reserve
        /// part of it.
        /// </summary>
        protected virtual Rectangle ClientBounds_
        {
            get
            {
                return new Rectangle(new Point(0, 0), ClientSize);
            }
        }

        /// <summary>
        /// Places the scroll bar against the right edge at full height. Example: a 200x300 client
        /// with a 17-wide bar gives (183, 0, 17, 300); with the border drawn it becomes (182, 1,
        /// 17, 298) so the one-pixel border stays visible around it.
        /// </summary>
        protected virtual Rectangle ScrollBarBounds_
        {
            get
            {
                Rectangle client = ClientBounds_;
                Rectangle rect = new Rectangle(client.Right-m_scrollBar.Width, client.Top, m_scrollBar.Width, client.Height);

                if (m_bDrawBorder)
                {
                    rect.X -= 1;
                    rect.Y += 1;
                    rect.Height -= 2;
                }

                return rect;
            }
        }

        unsafe ListViewNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// Optional secondary ordering used inside a group by Compare; when null, items are
        /// appended in insertion order.
        /// </summary>
        private IComparer<ItemT> m_pSorter;

        readonly List<ItemT> m_items;
        /// <summary>
        /// Group id to display name; ids come from AddGroup and items are ordered by these names,
        /// not by the ids.
        /// </summary>
        readonly SortedList<int, string> m_groups;
        int m_hilightedGroup;
        /// <summary>
        /// Total height of all items in content coordinates; DoLayout_ compares it with the visible
        /// height to decide on scrolling.
        /// </summary>
        int m_contentHeight;
        readonly HeaderRenderer m_header;
        readonly VScrollBar m_scrollBar;
        /// <summary>
        /// Visible item area in client coordinates, below the header and left of the scroll bar
        /// when it is shown; empty when there are no items.
        /// </summary>
        Rectangle m_contentRect;
        Point m_mouseLocation;
        /// <summary>
        /// Index of the item under the mouse, or negative when there is none; read by mouse-down
        /// and drag start.
        /// </summary>
        int m_hotIndex;
        /// <summary>
        /// Index into m_items of the selected item, -1 for none; every insert, remove and sort must
        /// shift it to keep it on the same item.
        /// </summary>
        int m_selectedIndex;
        /// <summary>
        /// Holds (-1, -1) when no drag is pending; a non-negative value is the press point on a
        /// draggable item, and during a drag it is the last mouse position used to move the cursor
        /// window.
        /// </summary>
        Point m_mouseDragPoint;
        bool m_bDragging;
        ItemT m_pDragItem;
        bool m_bHilightList;
        /// <summary>
        /// Floating window showing a bitmap of the dragged item; exists only while m_bDragging is
        /// true.
        /// </summary>
        CursorWindow m_pCursorWindow;
        bool m_bAutoScroll;
        readonly Timer m_autoScrollTimer;
        /// <summary>
        /// Last point given to AutoScroll in client coordinates; the timer tick reads it to decide
        /// which way to scroll.
        /// </summary>
        Point m_autoScrollLocation;
        bool m_bDrawBorder;
        /// <summary>
        /// Kept in step with the header columns, each entry holding the column's start offset and
        /// width; passed to every item's Draw.
        /// </summary>
        readonly List<ColumnSize> m_columnSizes;
        readonly Pen m_hilightPen;
        readonly SolidBrush m_hilightBrush;

        readonly NativeListViewHandle m_pNativeImpl;
        #endregion

        #region Constructors

        /// <summary>
        /// Shared setup for the constructors: double-buffered user painting, header sort
        /// forwarding, an empty scroll bar added as a child control, an initial layout and the
        /// auto-scroll timer hook.
        /// </summary>
        void Construct_()
        {
            // These three styles together let the control paint everything itself in one buffered
            // pass, with no separate background erase that would flicker.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            m_header.ColumnSort += OnColumnSort_;

            // Scrollbar
            m_scrollBar.Minimum = 0;
            // All scroll values start at zero so the bar represents an empty list until DoLayout_
            // sizes it.
            m_scrollBar.Maximum = 0;
            m_scrollBar.LargeChange = 0;
            m_scrollBar.SmallChange = 0;
            m_scrollBar.Scroll += OnScroll_;
            Controls.Add(m_scrollBar);

            // Layout
            DoLayout_();

            // Auto-scroll
            m_autoScrollTimer.Tick += OnAutoScrollTick_;
        }

        #endregion

        #region Destructors

        /// <summary>
        /// Runs from Dispose so an open drag window and mouse capture are released when the control
        /// goes away.
        /// </summary>
        void Destruct_()
        {
            EndDrag_();
        }

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Finds the slot with InsertionIndex_, so with a sorter the list stays ordered and without
        /// one the item is appended.
        /// </summary>
        public void AddItem(ItemT pItem)
        {
            int index = InsertionIndex_(pItem);
            if (index >= m_items.Count)
            {
                m_items.Add(pItem);
                RecalcPositions_(m_items.Count - 1);
            }
            else
            {
                // Inserting in front of or at the selected index pushes the selected item down one
                // place. Example: selected index 3, insert at 2, selected becomes 4.
                m_items.Insert(index, pItem);
                RecalcPositions_(index);

                int selectedIndex = m_selectedIndex;
                if (index <= selectedIndex)
                {
                    m_selectedIndex = selectedIndex + 1;
                }
            }

            DoLayout_();
            Invalidate();
        }

        /// <summary>
        /// Without a sorter the items are appended in one range and positions are recalculated from
        /// the old end. With a sorter each item is inserted by binary search into the already
        /// sorted list, and recalculation starts from the lowest insertion index seen.
        /// </summary>
        public void AddItems(IEnumerable<ItemT> pItems)
        {
            int index;

            if (m_pSorter == null)
            {
                int start = m_items.Count;

                m_items.AddRange(pItems);
                RecalcPositions_(start);
            }
            else
            {
                int startIndex = Int32.MaxValue;
                foreach (ItemT pItem in pItems)
                {
                    index = InsertionIndex_(pItem);
                    startIndex = Math.Min(startIndex, index);

                    // Appending at the end cannot move the selected item, so only real inserts
                    // need the index shift.
                    if (index >= m_items.Count)        // No re-adjusting indices
                    {
                        m_items.Add(pItem);
                    }
                    else
                    {
                        m_items.Insert(index, pItem);
                        int selectedIndex = m_selectedIndex;
                        if (index <= selectedIndex)
                        {
                            m_selectedIndex = selectedIndex + 1;
                        }
                    }
                }

                RecalcPositions_(startIndex);
            }

            DoLayout_();
            Invalidate();
        }

        public void RemoveItem(ItemT pItem, bool bSelectNextItem)
        {
            int index = IndexOf_(pItem);
            if (index != -1)
            {
                RemoveItem(index, bSelectNextItem);
            }
        }

        /// <summary>
        /// Indexes outside the list are ignored. After removal the positions, layout and hot item
        /// are refreshed before the selection is fixed up, so SelectItem_ scrolls against the new
        /// layout.
        /// </summary>
        public void RemoveItem(int index, bool bSelectNextItem)
        {
            if (index >= 0 && index < m_items.Count)
            {
                m_items.RemoveAt(index);
                RecalcPositions_(index);
                DoLayout_();
                UpdateHotItem_();

                int selectedIndex = m_selectedIndex;

                // Should we update the selected item
                if (index == selectedIndex)
                {
                    if (bSelectNextItem)
                    {
                        // After RemoveAt the item that followed the removed one now sits at index,
                        // so the forward search starts right there.
                        int origIndex = index;

                        // Move forwards till we find a currently selectable item
                        if (index < m_items.Count)
                        {
                            // Steps forward past non-selectable items; running off the end leaves
                            // index equal to Count, which triggers the backward search below.
                            while (!m_items[index].Selectable)
                            {
                                ++index;
                                if (index >= m_items.Count)
                                {
                                    break;
                                }
                            }
                        }
                        
                        // Didn't find anything going forwards, search backwards instead
                        if (index >= m_items.Count)
                        {
                            // Searches backwards from the item just before the removed one; if
                            // nothing selectable is found, the loop leaves index at -1 and the
                            // selection is cleared.
                            index = origIndex - 1;
                            if (index >= 0)
                            {
                                for (; index >= 0; --index)
                                {
                                    if (!m_items[index].Selectable)
                                    {
                                        continue;
                                    }

                                    break;
                                }
                            }
                        }

                        // If we did find an item, reset the selected index
                        // so that selecting it is treated as a change
                        if (index >= 0)
                        {
                            // Needed because the found item may sit at the same index the removed
                            // item had. Example: items A, B, C with B selected at 1; removing B
                            // puts C at 1, and without the reset SelectItem_(1) would see no
                            // change and neither mark C nor raise the event.
                            m_selectedIndex = -1;
                        }

                        // Select the found item
                        SelectItem_(index, true, true, true, false);
                    }
                    else
                    {
                        // Exact selection of -1 clears the selection and raises the changed event.
                        SelectItem_(-1, true, true, true, false);
                    }
                }
                else if (index <= selectedIndex)
                {
                    // Removing an item before the selected one moves the selected index up by one.
                    m_selectedIndex = selectedIndex - 1;
                }

                Invalidate();
            }
        }

        public void RemoveItems(Predicate<ItemT> pPredicate)
        {
            // This code is a touch more complex because we want to manually parse each
            // of the items to see if it's "predicate" matches, because we need to keep
            // track of the indexes too, both to update the hot item, and to handle updating
            // the selected item too. This was not possible to do with a simple List.RemoveAll().
            int i;

            // The selection bookkeeping has to run before RemoveAll, while the indexes still match
            // the original list.
            if (m_selectedIndex >= 0)
            {
                int adjustment = 0;
                bool bRemoved = false;

                i = 0;
                // Stops once the search passes the selected index or FindIndex returns -1, because
                // matches after the selection do not affect its index.
                while (i >= 0 && i < m_items.Count && i <= m_selectedIndex)
                {
                    // Find the next match
                    i = m_items.FindIndex(i, pPredicate);
                    if (i >= 0)
                    {
                        int selectedIndex = m_selectedIndex;
                        if (i == selectedIndex)
                        {
                            bRemoved = true;
                        }
                        if (i < selectedIndex)
                        {
                            // Counts the matches before the selected item. Example: selected index
                            // 5, matches at 1 and 3, so adjustment is 2 and the selection becomes
                            // index 3.
                            ++adjustment;
                        }

                        // So that we start searching from the next item
                        ++i;
                    }
                    
                    // If selected item has been removed, no more searching needs to be done either
                    if (bRemoved)
                    {
                        break;
                    }
                }

                // If selected was removed, then deselect it
                // Else, adjust the indices accordingly
                if (bRemoved)
                {
                    SelectItem_(-1, true, true, true, false);
                }
                else
                {
                    m_selectedIndex -= adjustment;
                }
            }

            int startIndex = m_items.FindIndex(pPredicate);          
            // startIndex is taken before removal because it is the first index whose position
            // changes.
            m_items.RemoveAll(pPredicate);
            RecalcPositions_(startIndex);
            DoLayout_();
            UpdateHotItem_();

            Invalidate();
        }

        /// <summary>
        /// Clears the selection directly rather than through SelectItem_, so no changing event is
        /// offered and the old item's Selected flag is left as it was; the changed event is raised
        /// only if something was selected.
        /// </summary>
        public void ClearItems()
        {
            m_items.Clear();
            RecalcPositions_(0);
            DoLayout_();
            UpdateHotItem_();
            Invalidate();

            if (m_selectedIndex >= 0)
            {
                m_selectedIndex = -1;
                OnSelectedItemChanged_();
            }
        }

        /// <summary>
        /// Re-positions one item after its sort key changed. It is removed first, so the binary
        /// search runs on a list that is still sorted without it, then reinserted at its new slot.
        /// </summary>
        public void ResortItem(ItemT pItem)
        {
            int index = m_items.IndexOf(pItem);
            if (index >= 0 && index < m_items.Count)
            {
                // Adjust the item position
                m_items.RemoveAt(index);
                int newIndex = InsertionIndex_(pItem);
                if (newIndex >= m_items.Count)
                {
                    m_items.Add(pItem);
                }
                else
                {
                    m_items.Insert(newIndex, pItem);
                }

                // Every index between the old and new slots shifts, so positions are recalculated
                // from the lower of the two.
                int recalcFrom = Math.Min(index, newIndex);

                // Change the selected item if necessary
                int selectedIndex = m_selectedIndex;
                if (selectedIndex == index)                                     // The selected item has been moved
                {
                    m_selectedIndex = newIndex;
                }
                else if (selectedIndex < index && selectedIndex >= newIndex)    // The selected item "moved up"
                {
                    m_selectedIndex = selectedIndex + 1;
                }
                else if (selectedIndex > index && selectedIndex <= newIndex)    // The selected item "moved down"
                {
                    m_selectedIndex = selectedIndex - 1;
                }

                RecalcPositions_(recalcFrom);
                UpdateHotItem_();
                Invalidate();
            }
        }

        /// <summary>
        /// Returns null for an out-of-range index instead of throwing.
        /// </summary>
        public ItemT GetItemAtIndex(int index)
        {
            if (index >= 0 && index < m_items.Count)
            {
                return m_items[index];
            }

            return null;
        }

        /// <summary>
        /// Assigning a sorter re-sorts the whole list at once; null leaves the items in their
        /// current order because Compare then treats items in the same group as equal.
        /// </summary>
        public void SetSorter(IComparer<ItemT> pSorter)
        {
            m_pSorter = pSorter;
            DoSort_();
            Invalidate();
        }

        /// <summary>
        /// Changes only the header's sort indicator; reordering the items is left to ColumnSort
        /// handlers.
        /// </summary>
        public void SetSortColumn(int index, bool bAscending)
        {
            m_header.SetSort(index, bAscending);
        }

        /// <summary>
        /// Column offsets follow one another with no gaps. Example: widths 100 and 50 give starts 0
        /// and 100, so a third column starts at 150.
        /// </summary>
        public int AddColumn(string pTitle, int width, bool bSortable)
        {
            int index = m_header.AddColumn(pTitle, width, bSortable);

            int start;
            if (index > 0)
            {
                int i = index - 1;
                start = m_columnSizes[i].start + m_columnSizes[i].width;
            }
            else
            {
                start = 0;
            }

            ColumnSize columnSize = new ColumnSize();
            columnSize.start = start;
            columnSize.width = width;
            m_columnSizes.Add(columnSize);

            Invalidate();

            return index;
        }

        public void SetColumnWidth(int index, int width)
        {
            m_header.SetColumnWidth(index, width);
            if (index >= 0 && index < m_columnSizes.Count)
            {
                // Works because ColumnSize entries are held by reference, so the list element is
                // changed in place.
                m_columnSizes[index].width = width;

                // Pushes every later column along by the change. Example: columns (0,100),
                // (100,50), (150,80); setting column 0 to 120 gives starts 120 and 170 for the
                // next two.
                int start = m_columnSizes[index].start + m_columnSizes[index].width;
                for (int i = index + 1; i < m_columnSizes.Count; ++i)
                {
                    m_columnSizes[i].start = start;
                    start = m_columnSizes[i].start + m_columnSizes[i].width;
                }
            }

            Invalidate();
        }

        /// <summary>
        /// Ids are handed out in order 0, 1, 2 from the current count of groups.
        /// </summary>
        public int AddGroup(string pName)
        {
            int groupId = m_groups.Count;
            m_groups[groupId] = pName;
            return groupId;
        }

        /// <summary>
        /// Unknown ids and unchanged names are ignored. Since Compare orders groups by name, a
        /// rename needs a full re-sort.
        /// </summary>
        public void RenameGroup(int groupId, string pName)
        {
            if (m_groups.ContainsKey(groupId) && !m_groups[groupId].Equals(pName))
            {
                m_groups[groupId] = pName;
                DoSort_();
                Invalidate(); 
            }
        }

        /// <summary>
        /// Called with a point in client coordinates, for example during an external drag. A point
        /// outside the content area turns auto-scroll off. The timer's first tick is delayed 1000
        /// ms and later ticks come every 75 ms, so scrolling starts only after a short hover.
        /// </summary>
        public void AutoScroll(bool bEnabled, ref Point clientPoint)
        {
            if (!m_contentRect.Contains(clientPoint))
            {
                bEnabled = false;
            }

            if (bEnabled != m_bAutoScroll || m_autoScrollLocation != clientPoint)
            {
                if (m_bAutoScroll != bEnabled)
                {
                    m_bAutoScroll = bEnabled;
                    if (bEnabled)
                    {
                        m_autoScrollTimer.Interval = 1000;
                        m_autoScrollTimer.Start();                        
                    }
                    else
                    {
                        m_autoScrollTimer.Stop();
                    }
                }

                m_autoScrollLocation = clientPoint;
            }
        }

        public void ScrollToSelectedItem()
        {
            EnsureVisible_(m_selectedIndex);
        }

        #endregion

        #region IComparer Methods

        /// <summary>
        /// Orders items first by their group's name and then, within the same group, by m_pSorter,
        /// or treats them as equal when there is no sorter. Group ids missing from m_groups map to
        /// -1 with a null name, and string.Compare ranks null below any string, so ungrouped items
        /// come before grouped ones.
        /// </summary>
        public virtual int Compare(ItemT pFirst, ItemT pSecond)
        {
            int firstGroup = pFirst.GroupId;
            int secondGroup = pSecond.GroupId;

            string pFirstGroup = null;
            string pSecondGroup = null;

            firstGroup = m_groups.TryGetValue(firstGroup, out pFirstGroup) ? firstGroup : -1;
            secondGroup = m_groups.TryGetValue(secondGroup, out pSecondGroup) ? secondGroup : -1;

            if (firstGroup == secondGroup)
            {
                var pSorter = m_pSorter;
                if (pSorter != null)
                {
                    return pSorter.Compare(pFirst, pSecond);
                }

                return 0;
            }

            return string.Compare(pFirstGroup, pSecondGroup);
        }

        #endregion

        #region Protected

        /// <summary>
        /// Forwards header sort clicks to ColumnSort listeners.
        /// </summary>
        protected virtual void OnColumnSort_(int index, bool bSortAscending)
        {
            ColumnSort?.Invoke(index, bSortAscending);
        }

        protected virtual void OnSelectedItemChanged_()
        {
            SelectedItemChanged?.Invoke();
        }

        /// <summary>
        /// The header origin and scroll bar bounds are repositioned before DoLayout_, because
        /// layout reads the scroll bar's Left edge to narrow the content area.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Header
            Rectangle clientRect = ClientBounds_;
            m_header.Origin = new Point(clientRect.Left, clientRect.Top);

            // Scrollbar
            Rectangle scrollRect = ScrollBarBounds_;
            m_scrollBar.Bounds = scrollRect;

            // Layout
            DoLayout_();
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            m_mouseLocation = e.Location;

            // Dragging
            if (m_bDragging)
            {
                // Move the cursor window
                Point pt = m_pCursorWindow.Location;
                pt.X += m_mouseLocation.X - m_mouseDragPoint.X;
                pt.Y += m_mouseLocation.Y - m_mouseDragPoint.Y;
                m_pCursorWindow.Location = pt;

                // Update the mouse drag point
                m_mouseDragPoint = m_mouseLocation;

                // Set the mouse cursor
                Point screenPoint = PointToScreen(e.Location);
                if (raise_ListItemDragged(m_pDragItem, screenPoint))
                {
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    Cursor.Current = Cursors.No;
                }
            }

            // Not dragging (check for dragging)
            else
            {
                // Check if we should be performing a drag instead of setting the hover
                if (m_mouseDragPoint.X >= 0 && m_mouseDragPoint.Y >= 0)
                {
                    Size dragSize = SystemInformation.DragSize;
                    if (Math.Abs(e.X - m_mouseDragPoint.X) > dragSize.Width ||
                        Math.Abs(e.Y - m_mouseDragPoint.Y) > dragSize.Height)
                    {
                        Point mousePoint = e.Location;
                        StartDrag_(ref mousePoint);
                    }
                }
                else
                {
                    UpdateHotItem_();
                }
            }
        }
    
        /// <summary>
        /// Takes focus so the arrow and page keys accepted by IsInputKey reach this control.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();

            // Update the selected item if we've just clicked on one
            int index = m_hotIndex;
            if (index >= 0)
            {
                // Mouse selection is exact and offers the changing event, so a handler can veto
                // the click.
                SelectItem_(index, true, true, true, true);

                // If we've clicked on an item that is draggable, 
                // then initiate the mouse drag point for when we check for a drag
                index = m_hotIndex;
                if (index >= 0 && m_items[index].Draggable)
                {
                    m_mouseDragPoint = e.Location;
                }
            }
        }
        
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // A drop is reported only if a drag actually started; EndDrag_ then runs in every case
            // to clear the pending drag point.
            if (m_bDragging)
            {
                Point screenPoint = PointToScreen(e.Location);
                raise_ListItemDropped(m_pDragItem, screenPoint);
            }

            EndDrag_();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Moves the tracked mouse location off the control before recomputing the hot item.
            m_mouseLocation = new Point(-1, -1);
            UpdateHotItem_();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            Point location = e.Location;
            ItemT pItem = GetItemAtPoint(ref location);
            if (pItem != null)
            {
                raise_ItemDoubleClicked(pItem);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // Scrolls by a fixed step per wheel notch, whatever the size of e.Delta, and only when
            // there are items.
            if (m_items.Count > 0)
            {
                // Default is a wheel toward the user, i.e. outwards
                int newValue = m_scrollBar.Value;

                // User wheeled inwards (towards the screen)
                if (e.Delta > 0)
                {
                    newValue -= Globals.MouseWheelScrollStep;
                }

                // User wheeled outwards
                else
                {
                    newValue += Globals.MouseWheelScrollStep;
                }

                // Allow us to scroll the whole way to the bottom
                int mSBDif = 1 - m_scrollBar.LargeChange;
                newValue = Math.Min(newValue, m_scrollBar.Maximum + mSBDif);
                newValue = Math.Max(newValue, m_scrollBar.Minimum);
                SetScrollLocation_(newValue);
                
                UpdateHotItem_();
                Invalidate();
            }
        }

        /// <summary>
        /// Claims the navigation keys as input keys so they are delivered to this control instead
        /// of moving focus; every other key returns false.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Losing focus during a drag cancels it and releases the capture and cursor window.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            EndDrag_();
        }

        #endregion

        #region Private

        /// <summary>
        /// With a sorter, BinarySearch uses this control's Compare, so group order is respected. A
        /// match returns the index of an equal element and the new item goes there; a miss returns
        /// the bitwise complement of the insertion point, which is flipped back. Without a sorter
        /// the result is Count, so the item is appended.
        /// </summary>
        int InsertionIndex_(ItemT pItem)
        {
            int index;

            // No sorter
            if (m_pSorter == null)
            {
                index = m_items.Count;
            }

            // With sorter
            else
            {
                index = m_items.BinarySearch(pItem, this);
            }

            // Binary search may return the negation of the insertion
            if (index < 0)
            {
                index = ~index;
            }
            return index;
        }

        /// <summary>
        /// Taking focus on scroll keeps keyboard navigation on the list after the scroll bar is
        /// used.
        /// </summary>
        void OnScroll_(object sender, ScrollEventArgs e)
        {
            Focus();
            Invalidate();
        }

        /// <summary>
        /// Works out the content rectangle and scroll bar range from the client size, border,
        /// header and total item height. Example with no columns and a border: a 300-high client
        /// gives content from 1 to 299, 298 high; with 500 of content the bar is shown and its
        /// range becomes 0 to 500 with LargeChange 298.
        /// </summary>
        void DoLayout_()
        {
            Rectangle pClientRect = ClientBounds_;

            // Reset the scroll bar and content area if there's no items
            if (m_items.Count == 0)
            {
                // With no items the bar is zeroed and hidden and the content area is emptied, so
                // hit testing and auto-scroll find nothing.
                m_scrollBar.Minimum = 0;
                m_scrollBar.Maximum = 0;
                SetScrollLocation_(0);
                m_scrollBar.LargeChange = 0;
                m_scrollBar.SmallChange = 0;
                m_contentRect = Rectangle.Empty;
                if (m_scrollBar.Visible)
                {
                    m_scrollBar.Visible = false;
                }
                return;
            }

            // Adjust client rect for border
            if (m_bDrawBorder)
            {
                pClientRect.Inflate(-1, -1);
            }

            // Calculate content area, and adjust for column headers
            int contentTop;
            if (m_columnSizes.Count == 0)
            {
                contentTop = pClientRect.Top;
            }
            else
            {
                // The header is drawn only when columns exist, and the item area starts below it.
                contentTop = pClientRect.Top + HeaderRenderer.s_headerHeight;
            }

            int contentBottom = pClientRect.Bottom;
            int contentHeight = contentBottom - contentTop;

            Rectangle contentRect = new Rectangle(pClientRect.Left, contentTop, 
                pClientRect.Width, Math.Max(0, contentHeight));
            m_contentRect = contentRect;

            // Show or hide the scrollbar based on whether it's needed
            if (m_contentHeight > contentHeight)      // We have more content than fits, 
            {
                // Show scroll bar
                if (!m_scrollBar.Visible)
                {
                    m_scrollBar.Visible = true;
                }

                // Adjust content width for the scroll bar
                m_contentRect.Width = Math.Max(m_scrollBar.Left - pClientRect.Left - 1, 0);
            }
            else
            {
                // Hide scroll bar
                if (m_scrollBar.Visible)
                {
                    m_scrollBar.Visible = false;
                }
            }

            // Ensure scroll bar value is always within the correctly sized content
            if (m_contentRect.Height + m_scrollBar.Value > m_contentHeight)
            {
                int newValue = Math.Max(m_contentHeight - m_contentRect.Height, 0);
                SetScrollLocation_(newValue);
            }

            m_scrollBar.Minimum = 0;
            m_scrollBar.Maximum = m_contentHeight;
            m_scrollBar.LargeChange = m_contentRect.Height;
            m_scrollBar.SmallChange = Globals.ScrollSmallChange;
        }

        /// <summary>
        /// Does nothing for an invalid index or before layout has given the scroll bar a
        /// LargeChange. Scrolls the minimum needed to bring the item's top-to-bottom span into the
        /// visible window of [Value, Value + LargeChange).
        /// </summary>
        void EnsureVisible_(int index)
        {
            if (index >= 0 && index < m_items.Count && m_scrollBar.LargeChange != 0)
            {
                ItemT pItem = m_items[index];
                int itemTop = pItem.Location;
                int itemBottom = itemTop + pItem.Height;

                int topLocation = m_scrollBar.Value;
                int bottomLocation = m_scrollBar.LargeChange + topLocation;
                int newLocation = m_scrollBar.Value;

                // Check it's not too low
                if (itemBottom > bottomLocation)
                {                    
                    // Aligns the item's bottom with the bottom of the view. Example: view 100 to
                    // 300, item at 280 with height 40; its bottom 320 gives a new value of 120.
                    newLocation = itemBottom - m_scrollBar.LargeChange;
                    if (newLocation < 0)
                    {
                        newLocation = 0;
                    }
                }
                // Check it's not too high
                else if (itemTop < topLocation)
                {
                    newLocation = itemTop;

                    // Don't bother using it if it will result in the list
                    // not being full, i.e. loads of empty space at the end
                    if (m_scrollBar.LargeChange + itemTop > m_contentHeight)
                    {
                        newLocation = m_contentHeight - m_scrollBar.LargeChange;
                    }

                    newLocation = (newLocation >= 0) ? newLocation : 0;
                }

                // Finally, set it
                if (newLocation != m_scrollBar.Value)
                {
                    SetScrollLocation_(newLocation);

                    UpdateHotItem_();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Central selection routine. A non-exact request walks forward, or backward when
        /// bAdjustNext is false, to the nearest selectable item. An exact request keeps the index
        /// and clears the selection if that item is not selectable. bRaisChangingEvent offers a
        /// veto first, and bRaiseEvent raises the changed event afterward.
        /// </summary>
        void SelectItem_(int index, bool bExact, bool bAdjustNext, bool bRaiseEvent, bool bRaisChangingEvent)
        {
            // Check to see if the item we've been given is actually the
            // nearest item to what we're trying to select
            if (index >= 0)
            {
                // If not exact, and the index is within bounds, Find the next potential item to be
                if (index < m_items.Count)
                {
                    if (!bExact)
                    {
                        // If we want to adjust forwards to find the next item
                        if (bAdjustNext)
                        {
                            if (index < m_items.Count)
                            {
                                while (!m_items[index].Selectable)
                                {
                                    ++index;
                                    if (index >= m_items.Count)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        // If we want to adjust backwards to find the next item
                        else
                        {
                            // The backward walk stops at index 0 without checking it, and the
                            // bounds check below then rejects item 0 if it is not selectable.
                            if (index > 0)
                            {
                                while (!m_items[index].Selectable)
                                {
                                    --index;
                                    if (index <= 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                
                // Only a selectable item within bounds can be selected
                if (index >= m_items.Count || !m_items[index].Selectable)
                {
                    index = -1;
                }
            }
            else
            {
                index = -1;
            }

            // Make sure we're not selecting the same item
            if (index != m_selectedIndex)
            {
                // Explicity de-selecting item? OR We've found a valid item to select
                if (index != -1 || bExact)
                {
                    // Raise changing event and return if a change is not allowed
                    if (bRaisChangingEvent)
                    {
                        bool canChange = true;
                        raise_SelectedItemChanging(ref canChange);
                        if (!canChange)
                        {
                            return;
                        }
                    }

                    // De-select previously selected item
                    if (m_selectedIndex >= 0)
                    {
                        int oldIndex = m_selectedIndex;
                        // The old index is checked against Count because callers may have already
                        // shrunk the list.
                        if (oldIndex < m_items.Count)
                        {
                            m_items[oldIndex].Selected = false;
                        }
                    }

                    // Select the new item if necessary
                    if (index >= 0 && index < m_items.Count)
                    {
                        m_items[index].Selected = true;
                    }

                    // Set the index
                    m_selectedIndex = index;
                    // The selected item is scrolled into view only after the index is stored;
                    // EnsureVisible_ ignores -1.
                    EnsureVisible_(index);

                    Invalidate();

                    // Raise Event
                    if (bRaiseEvent)
                    {
                        OnSelectedItemChanged_();
                    }
                }
            }
        }

        /// <summary>
        /// The selected item gets a solid system highlight; otherwise the hot item gets an outlined
        /// tint. The rectangle is shrunk by one pixel because DrawRectangle draws its right and
        /// bottom edges one pixel past the given size.
        /// </summary>
        void DrawItem_(Graphics pGraphics, ref Rectangle rect, int itemIndex, ItemT pItem)
        {
            if (itemIndex == m_selectedIndex)
            {
                pGraphics.FillRectangle(SystemBrushes.Highlight, rect);
            }
            else if (itemIndex == m_hotIndex)
            {
                Rectangle hilightRect = new Rectangle(rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
                pGraphics.FillRectangle(m_hilightBrush, hilightRect);
                pGraphics.DrawRectangle(m_hilightPen, hilightRect);
            }

            pItem.Draw(pGraphics, ref rect, m_columnSizes);
        }

        /// <summary>
        /// Renders the hot item into a bitmap the width of the content area and opens a
        /// translucent, disabled, taskbar-less cursor window at the item's on-screen position. It
        /// then captures the mouse so moves and the release keep arriving even outside the control.
        /// Does nothing when there is no hot item.
        /// </summary>
        void StartDrag_(ref Point mousePoint)
        {
            // Obtain picture of item to be dragged
            ItemT pItem;
            Point newLocation;
            Graphics pGraphics = null;
            if (m_hotIndex >= 0)
            {
                int index = m_hotIndex;
                if (index >= m_items.Count)
                {
                    return;
                }

                pItem = m_items[index];
                // Item locations are in content coordinates, so the scroll offset is subtracted to
                // get the on-screen row.
                int itemLoc = pItem.Location - m_scrollBar.Value;       // Consider scrolling

                // Create bitmap of hot item
                int width = m_contentRect.Width;
                int height = pItem.Height;
                using (Bitmap pDrawBitmap = new Bitmap(width, height))
                {
                    // Draw the hot item to the bitmap
                    pGraphics = Graphics.FromImage(pDrawBitmap);
                    // Draws text with one bit per pixel and grid fitting, so no anti-aliased text
                    // is rendered into the bitmap.
                    pGraphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    Rectangle drawRect = new Rectangle(0, 0, pDrawBitmap.Width, pDrawBitmap.Height);
                    DrawItem_(pGraphics, ref drawRect, m_hotIndex, pItem);
                    Globals.ReleaseGraphics(ref pGraphics);

                    // Create location
                    newLocation = new Point(m_contentRect.Left, m_contentRect.Top + itemLoc);
                    newLocation = PointToScreen(newLocation);

                    // Assign drag variables
                    m_bDragging = true;
                    CursorWindow cw = new CursorWindow();
                    m_pCursorWindow = cw;
                    cw.ShowInTaskbar = false;
                    m_pCursorWindow.Enabled = false;
                    m_pCursorWindow.SetBitmap(pDrawBitmap);
                    m_pCursorWindow.Location = newLocation;
                    m_pCursorWindow.SetAlpha(170);                
                    m_pCursorWindow.Show();

                    // From here on m_mouseDragPoint tracks the previous mouse position for
                    // OnMouseMove's window offsets.
                    m_mouseDragPoint = mousePoint;
                    m_pDragItem = pItem;
                    Capture = true;
                }
            }
        }

        /// <summary>
        /// Always clears the pending drag point and drag item, so a press-and-release without
        /// movement never turns into a drag later. The capture, cursor window and cursor are reset
        /// only when a drag had actually started.
        /// </summary>
        void EndDrag_()
        {
            m_mouseDragPoint = new Point(-1, -1);
            m_pDragItem = null;
            if (m_bDragging)
            {
                Capture = false;
                m_bDragging = false;
                Globals.ReleaseCursorWindow(ref m_pCursorWindow);
                raise_ListItemDragCancelled();
                Cursor.Current = Cursors.Default;                
            }
        }

        /// <summary>
        /// After the first delayed tick the interval drops to 75 ms. The list moves 5 units per
        /// tick when the point is in the top or bottom 15% of the content area. Example: content
        /// 200 high with the point 20 below its top gives 0.1, so the list scrolls up.
        /// </summary>
        void OnAutoScrollTick_(object sender, EventArgs e)
        {
            if (m_contentRect.Contains(m_autoScrollLocation))
            {
                m_autoScrollTimer.Interval = 75;
                int clientY = m_autoScrollLocation.Y - m_contentRect.Top;
                float normalY = clientY / (float)m_contentRect.Height;
                if (normalY < 0.15f)
                {
                    int newLocation = m_scrollBar.Value - 5;
                    newLocation = Math.Max(newLocation, 0);
                    SetScrollLocation_(newLocation);
                    Invalidate();
                }
                else if (normalY > 0.85f)
                {
                    int newLocation = m_scrollBar.Value + 5;
                    // Scrolling down is capped at Maximum - LargeChange, and then at zero for
                    // lists shorter than the view.
                    newLocation = Math.Min(newLocation, m_scrollBar.Maximum - m_scrollBar.LargeChange);
                    newLocation = Math.Max(newLocation, 0);
                    SetScrollLocation_(newLocation);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The selected item is captured before sorting and its index looked up again afterward,
        /// because sorting moves items without updating m_selectedIndex.
        /// </summary>
        void DoSort_()
        {
            // Preserve active selection
            ItemT pSelectedItem = SelectedItem;

            // Sort items
            m_items.Sort(this);
            RecalcPositions_(0);

            // Update selected item index because it's likely changed
            if (pSelectedItem != null)
            {
                m_selectedIndex = IndexOf_(pSelectedItem);
            }
        }

        /// <summary>
        /// Setting ScrollBar.Value outside Minimum to Maximum throws ArgumentOutOfRangeException,
        /// and that exception is swallowed here, so an out-of-range request leaves the bar at its
        /// current value.
        /// </summary>
        void SetScrollLocation_(int y)
        {
            try
            {
                m_scrollBar.Value = y;
            }
            catch (System.Exception)
            {
            }
        }

        #region Dispose

        /// <summary>
        /// Each resource is released in its own finally, so a throw from one disposal still lets
        /// the rest run. The drag is ended first, then the base control, the native handle, drawing
        /// objects, timer, scroll bar and header.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            m_pNativeImpl.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_hilightBrush.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_hilightPen.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        m_autoScrollTimer.Dispose();
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            m_scrollBar.Dispose();
                                        }
                                        finally
                                        {
                                            m_header.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
