/*
 * Displays a tree of arbitrary objects and creates row elements only for the rows that fall inside
 * the scrolled viewport. Setting ItemsSource builds a Node tree over every object at once. Each
 * node tracks its own row height and the height of its whole block, and changes bubble up to the
 * root, whose HeightChanged queues one recompute of the scroll range and the visible rows.
 * UpdateVisibleNodes_ walks the tree against the scroll offset, positions rows in view
 * coordinates, and adds or drops Item visuals, which layout, hit testing and OnRender then read.
 * Selection lives in both SelectedItem and SelectedItems, and each change handler re-derives the
 * other.
 */
using GuiClr.Behaviours;
using GuiClr.Containers;
using GuiClr.Effects;
using GuiClr.Utils;
using GuiClr.WpfBase;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Diagnostics.CodeAnalysis;

namespace GuiClr.Controls
{
	[ExcludeFromCodeCoverage]
	public class VirtualizedTreeView : FrameworkElement, IAsyncDisposable, IDisposable
	{
		/// <summary>
		/// Completes once Dispose has run on a task started with Task.Run; no other work is done.
		/// </summary>
		public async System.Threading.Tasks.Task DisposeAsync()
		{
			await System.Threading.Tasks.Task.Run(() => {
				Dispose();
			});

		}

		/// <summary>
		/// Detaches the root height listener before disposing the tree, so teardown of nodes cannot
		/// queue a recompute. Node.Dispose unhooks item events, disposes objects implementing
		/// IDisposable and recurses into the children. The scroll handler added in the constructor
		/// is removed last.
		/// </summary>
		public void Dispose()
		{
			if(m_rootNode != null)
			{
				m_rootNode.HeightChanged -= OnChildHeightChanged_;
				m_rootNode.Dispose();
			}
			if(m_scrollBar != null)	m_scrollBar.Scroll -= OnScroll_;
		}
		/// <summary>
		/// Pens and brushes default to null; DrawRectangle with a null brush and a null pen draws
		/// nothing, so unset properties simply suppress that part of OnRender.
		/// </summary>
		public static readonly System.Windows.DependencyProperty BorderBrushProperty        = System.Windows.DependencyProperty.Register("BorderBrush",      typeof(System.Windows.Media.Brush), typeof(VirtualizedTreeView), new System.Windows.PropertyMetadata(null));
		public static readonly System.Windows.DependencyProperty MouseOverBorderPenProperty = System.Windows.DependencyProperty.Register("MouseOverBorderPen", typeof(System.Windows.Media.Pen),   typeof(VirtualizedTreeView), new System.Windows.PropertyMetadata(null));
		public static readonly System.Windows.DependencyProperty SelectionBorderPenProperty = System.Windows.DependencyProperty.Register("SelectionBorderPen", typeof(System.Windows.Media.Pen),   typeof(VirtualizedTreeView), new System.Windows.PropertyMetadata(null));

		public static readonly System.Windows.DependencyProperty PrimaryBackgroundBrushProperty   = System.Windows.DependencyProperty.Register("PrimaryBackgroundBrush",   typeof(System.Windows.Media.Brush), typeof(VirtualizedTreeView), new System.Windows.PropertyMetadata(null));
		public static readonly System.Windows.DependencyProperty SecondaryBackgroundBrushProperty = System.Windows.DependencyProperty.Register("SecondaryBackgroundBrush", typeof(System.Windows.Media.Brush), typeof(VirtualizedTreeView), new System.Windows.PropertyMetadata(null));
		public static readonly System.Windows.DependencyProperty SelectionBackgroundBrushProperty = System.Windows.DependencyProperty.Register("SelectionBackgroundBrush", typeof(System.Windows.Media.Brush), typeof(VirtualizedTreeView), new System.Windows.PropertyMetadata(null));
		public static readonly System.Windows.DependencyProperty SelectionBorderBrushProperty     = System.Windows.DependencyProperty.Register("SelectionBorderBrush",     typeof(System.Windows.Media.Brush), typeof(VirtualizedTreeView), new System.Windows.PropertyMetadata(null));
		public static readonly System.Windows.DependencyProperty MouseOverBackgroundBrushProperty = System.Windows.DependencyProperty.Register("MouseOverBackgroundBrush", typeof(System.Windows.Media.Brush), typeof(VirtualizedTreeView), new System.Windows.PropertyMetadata(null));
		public static readonly System.Windows.DependencyProperty MouseOverBorderBrushProperty     = System.Windows.DependencyProperty.Register("MouseOverBorderBrush",     typeof(System.Windows.Media.Brush), typeof(VirtualizedTreeView), new System.Windows.PropertyMetadata(null));

		/// <summary>
		/// Read by CoerceSelectedValue_: while false, any value assigned to SelectedItem is coerced
		/// to null.
		/// </summary>
		public static readonly System.Windows.DependencyProperty AllowSelectionProperty      = System.Windows.DependencyProperty.Register("AllowSelection"     , typeof(bool)   , typeof(VirtualizedTreeView), new System.Windows.PropertyMetadata(true));
		/// <summary>
		/// AffectsRender makes toggling this redraw at once, switching between striped bands and a
		/// single primary fill.
		/// </summary>
		public static readonly System.Windows.DependencyProperty AlternatingBackgroundProperty = System.Windows.DependencyProperty.Register("AlternatingBackground", typeof(bool)  , typeof(VirtualizedTreeView), new System.Windows.FrameworkPropertyMetadata(true, System.Windows.FrameworkPropertyMetadataOptions.AffectsRender));
		public static readonly System.Windows.DependencyProperty DisplayChildrenProperty     = System.Windows.DependencyProperty.Register("DisplayChildren"    , typeof(bool)   , typeof(VirtualizedTreeView), new System.Windows.UIPropertyMetadata(true));
		public static readonly System.Windows.DependencyProperty HilightHotItemProperty      = System.Windows.DependencyProperty.Register("HilightHotItem"     , typeof(bool)   , typeof(VirtualizedTreeView), new System.Windows.UIPropertyMetadata(true));
		/// <summary>
		/// Horizontal offset added per nesting level in UpdateVisibleNodes_ and GetBoundsOfNode_;
		/// top-level rows start at the left view bound.
		/// </summary>
		public static readonly System.Windows.DependencyProperty IndentAmountProperty        = System.Windows.DependencyProperty.Register("IndentAmount"       , typeof(double) , typeof(VirtualizedTreeView), new System.Windows.UIPropertyMetadata(k_defaultIndentAmount));
		/// <summary>
		/// Copied into NodeDefaults only when ItemsSource is set, so later changes reach node
		/// heights only after the tree is rebuilt. Stripe height and the scroll bar SmallChange
		/// read it live.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ItemHeightProperty          = System.Windows.DependencyProperty.Register("ItemHeight"         , typeof(double) , typeof(VirtualizedTreeView), new System.Windows.UIPropertyMetadata(k_defaultItemHeight));
		/// <summary>
		/// Every change rebuilds the whole Node tree through OnItemsSourceChanged_.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ItemsSourceProperty         = System.Windows.DependencyProperty.Register("ItemsSource"        , typeof(object) , typeof(VirtualizedTreeView), new System.Windows.UIPropertyMetadata(null, OnItemsSourcePropertyChanged_));
		/// <summary>
		/// Binds two-way by default. The coerce callback runs before the change callback, so a
		/// refused selection arrives there as null.
		/// </summary>
		public static readonly System.Windows.DependencyProperty SelectedItemProperty        = System.Windows.DependencyProperty.Register("SelectedItem"       , typeof(object) , typeof(VirtualizedTreeView), new System.Windows.FrameworkPropertyMetadata (null, System.Windows.FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemChanged_, CoerceSelectedValue_));
		/// <summary>
		/// The change callback moves the CollectionChanged subscription from the old list to the
		/// new one.
		/// </summary>
		public static readonly System.Windows.DependencyProperty SelectedItemsProperty       = System.Windows.DependencyProperty.Register("SelectedItems"      , typeof(System.Collections.IList), typeof(VirtualizedTreeView), new System.Windows.PropertyMetadata(null, OnSelectedItemsChanged_));
		/// <summary>
		/// Switching to Single trims SelectedItems to its last entry in OnSelectionModeChanged_.
		/// </summary>
		public static readonly System.Windows.DependencyProperty SelectionModeProperty       = System.Windows.DependencyProperty.Register("SelectionMode"     , typeof(System.Windows.Controls.SelectionMode), typeof(VirtualizedTreeView), new System.Windows.UIPropertyMetadata(System.Windows.Controls.SelectionMode.Single, OnSelectionModeChanged_));
		public static readonly System.Windows.DependencyProperty ShowBorderProperty          = System.Windows.DependencyProperty.Register("ShowBorder"        , typeof(bool)   , typeof(VirtualizedTreeView), new System.Windows.UIPropertyMetadata(true, OnShowBorderChanged_));
		public static readonly System.Windows.DependencyProperty BorderThicknessProperty     = System.Windows.DependencyProperty.Register("BorderThickness", typeof(System.Windows.Thickness), typeof(VirtualizedTreeView), new System.Windows.UIPropertyMetadata(new System.Windows.Thickness(0.0, 1.0, 0.0, 0.0), OnBorderThicknessChanged_));


		/// <summary>
		/// The scroll bar and border are added as visual children before any row. GetVisualChild
		/// still reports them after the rows, at indexes Count and Count + 1.
		/// </summary>
		public VirtualizedTreeView()
		{
			// Without Focusable the element would never receive OnKeyDown. A null FocusVisualStyle
			// suppresses the dashed focus rectangle.
			Focusable = true;
			FocusVisualStyle = null;

			// Rows scrolled partly out of view get negative or overflowing Top values, and
			// clipping keeps them from drawing outside the control.
			ClipToBounds = true;

			// The bar is arranged over the full bounds, so right alignment keeps it at its own
			// width against the right edge.
			m_scrollBar.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
			m_scrollBar.Scroll += OnScroll_;

			// The BorderThickness change callback fires only on later changes, so the default
			// thickness is copied here once.
			m_border.BorderThickness = BorderThickness;

			AddVisualChild(m_scrollBar);
			AddVisualChild(m_border);

			// Lets the static ExpandAll and CollapseAll routed commands act on this instance when
			// they reach it.
			CommandBindings.Add(new System.Windows.Input.CommandBinding(ms_expandAllCommand  , OnExpandAll_));
			CommandBindings.Add(new System.Windows.Input.CommandBinding(ms_collapseAllCommand, OnCollapseAll_));

			// SetCurrentValue seeds an ObservableCollection without replacing a binding, and its
			// change callback subscribes to the collection's notifications.
			SetCurrentValue(SelectedItemsProperty, new System.Collections.ObjectModel.ObservableCollection<object>());
		}

		/// <summary>
		/// Raised from OnSelectedItemChanged_ after the selection is synced, scrolled into view and
		/// redrawn.
		/// </summary>
		public event VoidHandler SelectedItemChanged;
		/// <summary>
		/// Raised both after SelectedItem changes and after any change notification from the
		/// SelectedItems collection.
		/// </summary>
		public event VoidHandler SelectedItemsChanged;

		/// <summary>
		/// Shared RoutedCommand instances; each control binds them in its constructor.
		/// </summary>
		public static System.Windows.Input.ICommand CollapseAllCommand
		{
			get { return ms_collapseAllCommand; }
		}

		public static System.Windows.Input.ICommand ExpandAllCommand
		{
			get { return ms_expandAllCommand; }
		}


		public System.Windows.Media.Brush BorderBrush { get { return (System.Windows.Media.Brush)GetValue(BorderBrushProperty); } set { SetValue(BorderBrushProperty, value); } }

		public System.Windows.Media.Brush PrimaryBackgroundBrush   { get { return (System.Windows.Media.Brush)GetValue(PrimaryBackgroundBrushProperty);   } set { SetValue(PrimaryBackgroundBrushProperty, value);   } }
		public System.Windows.Media.Brush SecondaryBackgroundBrush { get { return (System.Windows.Media.Brush)GetValue(SecondaryBackgroundBrushProperty); } set { SetValue(SecondaryBackgroundBrushProperty, value); } }
		public System.Windows.Media.Brush SelectionBackgroundBrush { get { return (System.Windows.Media.Brush)GetValue(SelectionBackgroundBrushProperty); } set { SetValue(SelectionBackgroundBrushProperty, value); } }
		public System.Windows.Media.Brush SelectionBorderBrush     { get { return (System.Windows.Media.Brush)GetValue(SelectionBorderBrushProperty);     } set { SetValue(SelectionBorderBrushProperty, value);     } }
		public System.Windows.Media.Pen   SelectionBorderPen                { get { return (System.Windows.Media.Pen)  GetValue (SelectionBorderPenProperty);     } set { SetValue (SelectionBorderPenProperty, value);     } }
		public System.Windows.Media.Pen   MouseOverBorderPen                { get { return (System.Windows.Media.Pen)  GetValue (MouseOverBorderPenProperty);     } set { SetValue (MouseOverBorderPenProperty, value);     } }
		public System.Windows.Media.Brush MouseOverBackgroundBrush { get { return (System.Windows.Media.Brush)GetValue(MouseOverBackgroundBrushProperty); } set { SetValue(MouseOverBackgroundBrushProperty, value); } }
		public System.Windows.Media.Brush MouseOverBorderBrush     { get { return (System.Windows.Media.Brush)GetValue(MouseOverBorderBrushProperty);     } set { SetValue(MouseOverBorderBrushProperty, value); } }

		public bool AllowSelection        { get { return (bool)            GetValue(AllowSelectionProperty);       } set { SetValue(AllowSelectionProperty, value); } }
		public bool AlternatingBackground { get { return (bool)            GetValue(AlternatingBackgroundProperty); } set { SetValue(AlternatingBackgroundProperty, value); } }
		/// <summary>
		/// Plain property with no change callback; it is read only when ItemsSource is set.
		/// </summary>
		public bool CollapseNodesByDefault { get; set;  }
		public bool DisplayChildren       { get { return (bool)GetValue(DisplayChildrenProperty); } set { SetValue(DisplayChildrenProperty, value); } }
		public bool HilightHotItem        { get { return (bool)            GetValue(HilightHotItemProperty); } set { SetValue(HilightHotItemProperty, value); } }
		public double IndentAmount        { get { return (double)          GetValue(IndentAmountProperty); } set { SetValue(IndentAmountProperty, value); } }
		public double ItemHeight          { get { return (double)          GetValue(ItemHeightProperty); } set { SetValue(ItemHeightProperty, value); } }
		public object ItemsSource         { get { return                   GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
		public object SelectedItem        { get { return                   GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
		public System.Collections.IList SelectedItems   { get { return (System.Collections.IList)GetValue(SelectedItemsProperty); } set { SetValue(SelectedItemsProperty, value); } }
		public System.Windows.Controls.SelectionMode SelectionMode { get { return (System.Windows.Controls.SelectionMode)GetValue(SelectionModeProperty); } set { SetValue(SelectionModeProperty, value); } }
		public bool ShowBorder        { get { return (bool)            GetValue(ShowBorderProperty); } set { SetValue(ShowBorderProperty, value); } }
		public System.Windows.Thickness BorderThickness { get { return (System.Windows.Thickness) GetValue(BorderThicknessProperty); } set { SetValue(BorderThicknessProperty, value); } }

		/// <summary>
		/// Null until ItemsSource has been set. The root node itself is never drawn; only its
		/// children and their descendants are.
		/// </summary>
		protected IEnumerable<Node> ChildNodes_
		{
			get { return m_rootNode != null ? m_rootNode.Children : null; }
		}

		protected Rect ViewBounds_
		{
			get { return m_viewBounds; }
		}

		/// <summary>
		/// Must stay in step with GetVisualChild: one Item per visible row, then the border, then
		/// the scroll bar.
		/// </summary>
		protected override int VisualChildrenCount
		{
			get { return m_visibleNodes.Count + 2; }
		}

		/// <summary>
		/// Runs a full depth-first search on every access, so repeated reads inside one method
		/// repeat the search.
		/// </summary>
		private Node FirstSelectedNode_
		{
			get { return SelectedItem != null ? GetNodeWithItem_(SelectedItem) : null; }
		}

		protected System.Windows.Controls.Primitives.ScrollBar m_scrollBar = new System.Windows.Controls.Primitives.ScrollBar();
		private System.Windows.Controls.Border m_border = new System.Windows.Controls.Border();

		/// <summary>
		/// Inset on each side between the control edge and the row area, used by the view bounds
		/// and the layout width calculations.
		/// </summary>
		private const double k_borderPadding      = 1.0;
		private const double k_defaultIndentAmount = 15.0;
		private const double k_defaultItemHeight   = 22.0;
		/// <summary>
		/// Dividing Delta by this gives the number of notches, which may be fractional for
		/// high-resolution wheels.
		/// </summary>
		private const double k_deltaPerMouseWheel = 120.0; // 120 is a magic number--see the owner of Delta in MSDN
		/// <summary>
		/// Device-independent pixels scrolled per notch; for example Delta 120 scrolls up by 48 and
		/// Delta -240 scrolls down by 96.
		/// </summary>
		private const double k_scrollAmountPerMouseWheel = 48.0;

		/// <summary>
		/// Cleared while OnSelectedItemChanged_ rewrites SelectedItems, so the collection handler
		/// does not push a value back into SelectedItem.
		/// </summary>
		private bool m_bProcessSelectedItemUpdates = true;

		/// <summary>
		/// True while a recompute is queued on the dispatcher; further height changes are ignored
		/// until it runs.
		/// </summary>
		private bool m_bChildCountChanged;
		/// <summary>
		/// Row under the left-button press; the release must land on the same row for a single
		/// click to select.
		/// </summary>
		private Node m_clickedNode;
		/// <summary>
		/// Current drop target during a drag, shown by m_dropAdorner.
		/// </summary>
		private Node m_dragNode;

		private DropTargetAdorner m_dropAdorner;

		/// <summary>
		/// Scratch set filled during UpdateVisibleNodes_ and then swapped with m_visibleNodeSet, so
		/// both allocations are reused.
		/// </summary>
		private HashSet<Node> m_nextVisibleNodeSet = new HashSet<Node>();

		/// <summary>
		/// Row under the mouse, drawn with the mouse-over brush and pen when it is not selected.
		/// </summary>
		private Node m_hotNode;

		/// <summary>
		/// Anchor for range selection, and the fallback starting point for arrow keys when nothing
		/// is selected.
		/// </summary>
		protected object m_lastFocusedItem;
		private Node m_rootNode;

		private Size m_renderSize  = new Size(0.0, 0.0);
		/// <summary>
		/// Row area inside the border padding. UpdateScrollBounds_ narrows its width by the scroll
		/// bar width when the bar is shown.
		/// </summary>
		private Rect m_viewBounds = new Rect(0.0, 0.0, 0.0, 0.0);

		/// <summary>
		/// Rows intersecting the viewport in display order, parents before their children; its
		/// indexes are the visual child indexes.
		/// </summary>
		private List<Node> m_visibleNodes = new List<Node>();

		/// <summary>
		/// The same rows as a set, used to diff the previous pass against the next one.
		/// </summary>
		private HashSet<Node> m_visibleNodeSet = new HashSet<Node>();

		/// <summary>
		/// Gives each visible row the width left after padding, the scroll bar and its indent. For
		/// example, with width 300 and a visible 17-wide bar, 281 remains, so a row at Left 16 gets
		/// 265. Top values are already relative to the scroll offset.
		/// </summary>
		protected override System.Windows.Size ArrangeOverride(System.Windows.Size arrangeBounds)
		{
			double availableWidth = arrangeBounds.Width - k_borderPadding * 2.0;
			if (m_scrollBar.Visibility == System.Windows.Visibility.Visible) availableWidth -= m_scrollBar.Width;
			availableWidth = System.Math.Max(availableWidth, 0);

			Rect renderBounds = new Rect(0.0, 0.0, arrangeBounds.Width, arrangeBounds.Height);
			// The scroll bar and border both get the full bounds; alignment and the border's own
			// thickness place them.
			m_scrollBar.Arrange(renderBounds);
			m_border.Arrange(renderBounds);

			foreach (Node node in m_visibleNodes.Where((node) => node.HasElement))
			{
				node.Element.Arrange(new Rect(node.Left, node.Top, Math.Max(availableWidth - node.Left, 0.0), node.Height));
			}

			return arrangeBounds;
		}

		/// <summary>
		/// Computes a row's rectangle from the tree, not from the visible list, so it works for
		/// rows outside the viewport. It returns Rect.Empty when the node or any ancestor is
		/// collapsed. Absolute coordinates are content coordinates that ignore scrolling.
		/// </summary>
		protected Rect GetBoundsOfNode_(Node node, bool bAbsoluteCoordinates)
		{
			if (node == null || node.Parent == null || !node.Parent.IsExpanded) return Rect.Empty;

			Point position = new Point(k_borderPadding, k_borderPadding);
			// In view coordinates the scroll offset is subtracted. A nested node overwrites Y with
			// its parent's rectangle, which already carries the offset.
			if (!bAbsoluteCoordinates) position.Y -= m_scrollBar.Value;

			// A child row sits one indent to the right of its parent and starts just below the
			// parent's own row.
			if (node.Parent != m_rootNode)
			{
				Rect parentBounds = GetBoundsOfNode_(node.Parent, bAbsoluteCoordinates);
				if (parentBounds.IsEmpty) return parentBounds;
				position.X = parentBounds.Left + IndentAmount;
				position.Y = parentBounds.Top + parentBounds.Height;
			}

			// Adds the whole block height of each earlier visible sibling. For example, if the
			// first top-level row is expanded with two children of 22, its block is 66, so the
			// second row's absolute top is 1 + 66 = 67.
			foreach (Node child in node.Parent.Children)
			{
				if (child == node) return new Rect(position.X, position.Y, Math.Max(m_viewBounds.Right - position.X, 0.0), child.Height);
				if (child.IsVisible) position.Y += child.HeightWithChildren;
			}

			return Rect.Empty;
		}

		/// <summary>
		/// Climbs from the row under the point through its ancestors, including the root, and
		/// returns the first node whose item implements IDropTargetObject and accepts this drag.
		/// Dropping on a nested row can therefore target a container higher up.
		/// </summary>
		protected Node GetDraggableNodeAtPoint_(System.Windows.Point point, DropArgs dropArgs)
		{
			for (Node node = GetNodeAtPoint_(point); node != null; node = node.Parent)
			{
				IDropTargetObject dropTarget = node.Item as IDropTargetObject;
				if (dropTarget == null) continue;
				if (dropTarget.IsDragValid(dropArgs)) return node;
			}
			return null;
		}

		/// <summary>
		/// Linear scan of the visible rows by view-relative Top; only Y is tested. When a point
		/// lies on the shared edge of two rows, the earlier row wins.
		/// </summary>
		protected Node GetNodeAtPoint_(System.Windows.Point point)
		{
			foreach (Node node in m_visibleNodes)
			{
				if (point.Y >= node.Top && point.Y <= node.Top + node.Height) return node;
			}
			return null;
		}

		/// <summary>
		/// Uses reference equality through a depth-first search that starts at the root; if an
		/// object appears twice, the first occurrence in pre-order is returned.
		/// </summary>
		protected Node GetNodeWithItem_(object item)
		{
			return FindNode_((node) => node.Item == item);
		}

		protected override System.Windows.Media.Visual GetVisualChild(int index)
		{
			if (index < m_visibleNodes.Count) return m_visibleNodes[index].Element;
			if (index == m_visibleNodes.Count) return m_border;
			else return m_scrollBar;
		}

		/// <summary>
		/// Rows are measured at the same widths used in ArrangeOverride. Infinite dimensions are
		/// reported as 0, so the control takes whatever space its parent gives and requests none in
		/// unbounded directions.
		/// </summary>
		protected override System.Windows.Size MeasureOverride(System.Windows.Size constraint)
		{
			double height = ItemHeight;
			double availableWidth = constraint.Width - k_borderPadding * 2.0;
			if (m_scrollBar.Visibility == System.Windows.Visibility.Visible) availableWidth -= m_scrollBar.Width;
			availableWidth = System.Math.Max(availableWidth, 0);

			m_scrollBar.Measure(constraint);
			m_border.Measure(constraint);

			foreach (Node node in m_visibleNodes.Where((node) => node.HasElement))
			{
				node.Element.Measure(new Size(Math.Max(availableWidth - node.Left, 0.0), node.Height));
			}
			if (double.IsInfinity(constraint.Width)) constraint.Width = 0.0;
			if (double.IsInfinity(constraint.Height)) constraint.Height = 0.0;
			return constraint;
		}

		/// <summary>
		/// Accepts the drag as a move as soon as it enters; OnDragOver then narrows it to actual
		/// targets.
		/// </summary>
		protected override void OnDragEnter(System.Windows.DragEventArgs e)
		{
			base.OnDragEnter(e);
			e.Effects = System.Windows.DragDropEffects.Move;
			e.Handled = true;
		}

		/// <summary>
		/// DragLeave also fires when the pointer moves between child elements. The drop target is
		/// therefore cleared only if the target under the pointer changed or the real cursor,
		/// converted from screen coordinates, is outside the view bounds.
		/// </summary>
		protected override void OnDragLeave(System.Windows.DragEventArgs e)
		{
			base.OnDragLeave(e);

			Point position = e.GetPosition(this);
			DropArgs dropArgs = new DropArgs(this, e.Data, e.AllowedEffects, position);

			Node newDragNode = GetDraggableNodeAtPoint_(position, dropArgs);

			Point cursorPosition = CursorOps.GetMouseCursor();
			Point pos = PointFromScreen(cursorPosition);

			if(m_dragNode != newDragNode || !m_viewBounds.Contains(pos))
			{
				m_dragNode = null;
				UpdateDropAdorner_();
			}
		}

		protected override void OnDragOver(System.Windows.DragEventArgs e)
		{
			base.OnDragOver(e);

			Point position = e.GetPosition(this);
			DropArgs dropArgs = new DropArgs(this, e.Data, e.AllowedEffects, position);

			// The target is re-resolved on every move, and the adorner is rebuilt only when it
			// changes.
			Node newDragNode = GetDraggableNodeAtPoint_(e.GetPosition(this), dropArgs);
			if (newDragNode != m_dragNode)
			{
				m_dragNode = newDragNode;
				UpdateDropAdorner_();
			}
			// Over a row with no accepting target, the effects are left as the framework set them.
			if (m_dragNode != null)
			{
				e.Effects = System.Windows.DragDropEffects.Move;
				e.Handled = true;
			}
			InvalidateVisual();
		}

		/// <summary>
		/// Re-resolves the target at the drop point rather than trusting m_dragNode, passes the
		/// drop to it, then clears the highlight.
		/// </summary>
		protected override void OnDrop(System.Windows.DragEventArgs e)
		{
			base.OnDrop(e);

			Point position = e.GetPosition(this);
			DropArgs dropArgs = new DropArgs(this, e.Data, e.AllowedEffects, position);

			Node newDragNode = GetDraggableNodeAtPoint_(e.GetPosition(this), dropArgs);
			if (newDragNode != null)
			{
				IDropTargetObject dropTarget = newDragNode.Item as IDropTargetObject;
				if (dropTarget != null)
				{
					dropTarget.DragDrop(dropArgs);
					m_dragNode = null;
					UpdateDropAdorner_();
				}
			}
		}

		/// <summary>
		/// Arrow keys move a single selection or extend a range. Ctrl+A is passed on only in
		/// Multiple mode. Every key ends with a redraw.
		/// </summary>
		protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
		{
			base.OnKeyDown(e);

			switch (e.Key)
			{
				case System.Windows.Input.Key.Left:
				case System.Windows.Input.Key.Right:
				case System.Windows.Input.Key.Up:
				case System.Windows.Input.Key.Down:
					// Shift+Up and Shift+Down extend the range in ProcessKeyCombos_; Shift+Left
					// and Shift+Right are marked handled but have no matching branch there.
					if (SelectionMode == System.Windows.Controls.SelectionMode.Multiple && System.Windows.Input.Keyboard.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Shift))
					{
						ProcessKeyCombos_(e);
						e.Handled = true;
						break;
					}

					// Starts from the selection, or else from the anchor item, so arrows still
					// work after a ctrl-click has cleared SelectedItem.
					Node currentSelectedNode = FirstSelectedNode_;
					if (currentSelectedNode == null && m_lastFocusedItem == null) return;
					if (currentSelectedNode == null && m_lastFocusedItem != null) currentSelectedNode = GetNodeWithItem_(m_lastFocusedItem);
					if (currentSelectedNode == null) return;

					Node lastSelectedNode = currentSelectedNode;

					// Up and Down move to the previous or next selectable row in display order,
					// skipping collapsed branches.
					if (e.Key == System.Windows.Input.Key.Up) currentSelectedNode = GetNextSelectableNode_(currentSelectedNode, true , true);
					else if (e.Key == System.Windows.Input.Key.Down) currentSelectedNode = GetNextSelectableNode_(currentSelectedNode, false, true);
					else if (e.Key == System.Windows.Input.Key.Left)
					{
						// The first Left press collapses an expanded node; the next one moves to
						// its parent, which may be the root and is rejected below.
						if (currentSelectedNode.HasChildren && currentSelectedNode.IsExpanded) currentSelectedNode.IsExpanded = false;
						else if (currentSelectedNode.Parent != null) currentSelectedNode = currentSelectedNode.Parent;
					}
					else if (e.Key == System.Windows.Input.Key.Right) currentSelectedNode.IsExpanded = true;

					// The selection is replaced only when the target differs, is selectable, has
					// an item and is not the root.
					if (currentSelectedNode != null && currentSelectedNode != lastSelectedNode && currentSelectedNode.Item != null && currentSelectedNode != m_rootNode && currentSelectedNode.IsSelectable)
					{
						if (SelectedItems != null)
						{
							// Filling SelectedItems first means OnSelectedItemChanged_ finds the
							// item already present and leaves the collection alone.
							SelectedItems.Clear();
							SelectedItems.Add(currentSelectedNode.Item);
						}
						SelectedItem = currentSelectedNode.Item;
						m_lastFocusedItem = currentSelectedNode.Item;
					}
					e.Handled = true;
					break;
				case System.Windows.Input.Key.A:
					// Ctrl+A is handled only in Multiple mode; otherwise the key is left
					// unhandled.
					if(SelectionMode == System.Windows.Controls.SelectionMode.Multiple && System.Windows.Input.Keyboard.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Control))
					{
						ProcessKeyCombos_(e);
						e.Handled = true;
						break;
					}
					break;
				default:
					break;
			}
			InvalidateVisual();
		}

		protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e)
		{
			base.OnMouseLeave(e);
			// Clears the hot row so no mouse-over highlight remains after the pointer leaves.
			if (m_hotNode != null)
			{
				m_hotNode = null;
				InvalidateVisual();
			}
		}

		/// <summary>
		/// Takes focus so arrow keys work next. A press only records the row, and single-click
		/// selection waits for the release. A double click selects at once, then toggles expansion
		/// for a parent or calls TakeAction for a leaf item implementing IActionObject.
		/// </summary>
		protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			Focus();
			Point position = e.GetPosition(this);
			Node leftClickedNode = m_clickedNode = GetNodeAtPoint_(position);
			if (e.ClickCount == 2 && leftClickedNode != null && leftClickedNode.IsSelectable)
			{
				if (SelectedItems != null)
				{
					SelectedItems.Clear();
					SelectedItems.Add(leftClickedNode.Item);
				}
				SelectedItem = leftClickedNode.Item;
				if (leftClickedNode.HasChildren) leftClickedNode.IsExpanded = !leftClickedNode.IsExpanded;
				else if (leftClickedNode.Item is IActionObject)
				{
					((IActionObject)leftClickedNode.Item).TakeAction();
				}
			}
			e.Handled = true;
		}

		protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonUp(e);
			Point position = e.GetPosition(this);
			Node node = GetNodeAtPoint_(position);
			// Releasing over a different row cancels the click.
			if (node != m_clickedNode)
			{
				m_clickedNode = null;
				return;
			}

			if (e.ClickCount == 1 && node != null && node.IsSelectable)
			{
				// Multiple mode reads the Ctrl and Shift state in ProcessKeyClickCombos_;
				// otherwise the clicked item becomes the sole selection and the new anchor.
				if (SelectionMode == System.Windows.Controls.SelectionMode.Multiple)
				{
					// mirroring windows explorer behaviours for complex selection
					ProcessKeyClickCombos_(node.Item);
				}
				else
				{
					if (SelectedItems != null)
					{
						SelectedItems.Clear();
						SelectedItems.Add(node.Item);
					}
					SelectedItem = node.Item;
					m_lastFocusedItem = node.Item;
				}
			}
			InvalidateVisual();
			m_clickedNode = null;
			e.Handled = true;
		}

		protected override void OnMouseMove(System.Windows.Input.MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (HilightHotItem)
			{
				Point position = e.GetPosition(this);

				Node newHotNode = null;
				// Hot tracking is skipped while the pointer is over the scroll bar column on the
				// right edge.
				if (m_scrollBar.Visibility == System.Windows.Visibility.Hidden || position.X < m_renderSize.Width - m_scrollBar.Width  )
				{
					newHotNode = GetNodeAtPoint_(position);
				}

				if (newHotNode != m_hotNode)
				{
					m_hotNode = newHotNode;
					InvalidateVisual();
				}
			}
		}

		/// <summary>
		/// Right-clicking only sets SelectedItem. When the item is already part of a
		/// multi-selection, OnSelectedItemChanged_ keeps the collection, so the context menu opens
		/// for that item without dropping the other selections.
		/// </summary>
		protected override void OnMouseRightButtonDown(System.Windows.Input.MouseButtonEventArgs e)
		{
			base.OnMouseRightButtonDown(e);
			Focus();
			Point position = e.GetPosition(this);
			Node node = GetNodeAtPoint_(position);
			
			if (node != null)
			{
				SelectedItem = node.Item;
				ContextMenuBehaviours.ShowTemplateMenu(this, node.Item);
			}
			e.Handled = true;
		}

		protected override void OnMouseWheel(System.Windows.Input.MouseWheelEventArgs e)
		{
			base.OnMouseWheel(e);
			// The sign is inverted, so wheel-up (positive Delta) lowers Value; the result is
			// clamped to 0 or to Maximum.
			double amountToScroll = e.Delta / k_deltaPerMouseWheel * -k_scrollAmountPerMouseWheel;
			if (e.Delta > 0) m_scrollBar.Value = Math.Max(m_scrollBar.Value + amountToScroll, 0.0);
			else if (e.Delta < 0) m_scrollBar.Value = Math.Min(m_scrollBar.Value + amountToScroll, m_scrollBar.Maximum);

			// Scroll is raised by user interaction with the bar, not by assigning Value, so the
			// rows are rebuilt here.
			UpdateVisibleNodes_();
		}

		/// <summary>
		/// Paints the background, then the selection or hover rectangles behind the row elements,
		/// which are visual children and draw on top.
		/// </summary>
		protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
		{
			if (AlternatingBackground && PrimaryBackgroundBrush != null && SecondaryBackgroundBrush != null)
			{
				double itemHeight = ItemHeight;
				// Stripes are aligned to content rows so they scroll with them. For example, with
				// ItemHeight 22 and scroll 30, top = floor(1 - 8) = -7 and 30 % 44 = 30 is not
				// below 22. The first band, content row 1, therefore uses the secondary brush.
				double top = Math.Floor(m_viewBounds.Top - m_scrollBar.Value % itemHeight);
				bool bIsPrimary = (m_scrollBar.Value % (itemHeight * 2)) < itemHeight;
				while (top < m_viewBounds.Bottom)
				{
					drawingContext.DrawRectangle(bIsPrimary ? PrimaryBackgroundBrush : SecondaryBackgroundBrush, null, new Rect(0.0, top, m_renderSize.Width, itemHeight));
					top += itemHeight;
					bIsPrimary = !bIsPrimary;
				}
			}
			else drawingContext.DrawRectangle(PrimaryBackgroundBrush, null, new Rect(0.0, 0.0, m_renderSize.Width, m_renderSize.Height));

			// A selected row, whether in SelectedItems or equal to SelectedItem, takes precedence
			// over the hover highlight.
			foreach (Node node in m_visibleNodes)
			{
				if ((SelectedItems != null && SelectedItems.Contains(node.Item)) || (SelectedItem != null && SelectedItem == node.Item))
				{
					// Rounding and the half-pixel offset put one-pixel pen lines on pixel centres,
					// so borders stay sharp.
					Rect selectionBounds = new Rect(Math.Round(m_viewBounds.Left) + 0.5, Math.Round(node.Top) + 0.5, Math.Round(m_viewBounds.Width), Math.Round(node.Height));
					drawingContext.DrawRectangle(SelectionBackgroundBrush, SelectionBorderPen, selectionBounds);
					continue;
				}
				if (node == m_hotNode)
				{
					Rect hotItemBounds = new Rect(Math.Round(m_viewBounds.Left) + 0.5, Math.Round(node.Top) + 0.5, Math.Round(m_viewBounds.Width), Math.Round(node.Height));
					drawingContext.DrawRectangle(MouseOverBackgroundBrush, MouseOverBorderPen, hotItemBounds);
				}
			}
			base.OnRender(drawingContext);
		}

		/// <summary>
		/// A new size changes the view height, so the scroll range must be recomputed before the
		/// visible rows.
		/// </summary>
		protected override void OnRenderSizeChanged(System.Windows.SizeChangedInfo sizeInfo)
		{
			base.OnRenderSizeChanged(sizeInfo);
			m_renderSize = sizeInfo.NewSize;

			UpdateScrollBounds_();
			UpdateVisibleNodes_();
		}

		/// <summary>
		/// Rebuilds the visible list from the scroll offset, then diffs it against the previous
		/// set. Rows leaving the view are removed from the visual tree and lose their Item. Rows
		/// entering get a new Item, so an element is never reused across rows.
		/// </summary>
		protected void UpdateVisibleNodes_()
		{
			m_visibleNodes.Clear();
			m_nextVisibleNodeSet.Clear();

			double left = m_viewBounds.Left;
			double top = m_viewBounds.Top;

			// The viewport expressed in content coordinates, compared against each node's running
			// top in the recursive pass.
			double viewTop    = m_scrollBar.Value;
			double viewBottom = m_scrollBar.Value + m_viewBounds.Height;

			// Starts with the root's children at the top of the view bounds; the root row itself
			// is never laid out.
			if (m_rootNode != null) UpdateVisibleNodes_(m_rootNode.Children.ToList(), left, top, viewTop, viewBottom);

			foreach (Node node in m_visibleNodeSet)
			{
				if (!m_nextVisibleNodeSet.Contains(node))
				{
					// Removed before HasElement is cleared, because clearing it drops the node's
					// Element reference.
					RemoveVisualChild(node.Element);
					node.HasElement = false;
				}
			}

			foreach (Node node in m_nextVisibleNodeSet)
			{
				if (!m_visibleNodeSet.Contains(node))
				{
					// IsSelected is refreshed before the Item is created, so the new element
					// starts with the right state.
					if (SelectedItems != null) node.IsSelected = SelectedItems.Contains(node.Item);
					node.HasElement = true;
					AddVisualChild(node.Element);
				}
			}
			// Swapping keeps the set just built as the current one and recycles the old set as
			// next pass's scratch space.
			HashSet<Node> swapNodes = m_visibleNodeSet;
			m_visibleNodeSet = m_nextVisibleNodeSet;
			m_nextVisibleNodeSet = swapNodes;
			InvalidateVisual();
		}

		/// <summary>
		/// On a VirtualizedTreeView with AllowSelection false every value becomes null; anything
		/// else passes through.
		/// </summary>
		private static object CoerceSelectedValue_(System.Windows.DependencyObject dependencyObject, object baseValue)
		{
			bool selectionAllowed = (((dependencyObject is VirtualizedTreeView) && !((VirtualizedTreeView)dependencyObject).AllowSelection) == false);
			if(!selectionAllowed) return null;
			return baseValue;
		}

		private static void OnItemsSourcePropertyChanged_(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			if (!(sender is VirtualizedTreeView)) return;
			((VirtualizedTreeView)sender).OnItemsSourceChanged_(e.NewValue);
		}

		/// <summary>
		/// Syncs the collection to a new SelectedItem. When the item is not already in
		/// SelectedItems, the list becomes just that item, with the update flag down so the
		/// collection handler does not write SelectedItem back. A null value leaves SelectedItems
		/// untouched. It then refreshes row states, scrolls the node into view and raises both
		/// events.
		/// </summary>
		private static void OnSelectedItemChanged_(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			if (sender is VirtualizedTreeView)
			{
				VirtualizedTreeView treeView = (VirtualizedTreeView)sender;
				object selectedItem = e.NewValue;
				Node selectedNode = treeView.GetNodeWithItem_(selectedItem);

				if (treeView.SelectedItems != null && !treeView.SelectedItems.Contains(selectedItem) && selectedItem != null)
				{
					treeView.m_bProcessSelectedItemUpdates = false;
					treeView.SelectedItems.Clear();
					treeView.SelectedItems.Add(selectedItem);
					treeView.m_bProcessSelectedItemUpdates = true;
				}

				foreach (Node node in treeView.m_visibleNodes)
				{
					if (treeView.SelectedItems != null) node.IsSelected = treeView.SelectedItems.Contains(node.Item);
					else node.IsSelected = (node == selectedNode);
				}

				// EnsureVisible_ does nothing when an ancestor is collapsed, because the node has
				// no bounds then.
				if (selectedNode != null) treeView.EnsureVisible_(selectedNode);
				treeView.InvalidateVisual();
				if (treeView.SelectedItemChanged != null)
					treeView.SelectedItemChanged();
				if (treeView.SelectedItemsChanged != null)
					treeView.SelectedItemsChanged();
			}
		}

		/// <summary>
		/// Only lists implementing INotifyCollectionChanged are observed; with a plain IList, edits
		/// made through it do not run OnSelectedItemsCollectionChanged_.
		/// </summary>
		private static void OnSelectedItemsChanged_(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			VirtualizedTreeView treeView = (VirtualizedTreeView)sender;
			if (treeView == null) return;
			System.Collections.IList oldCollection = (System.Collections.IList)e.OldValue;
			System.Collections.IList newCollection = (System.Collections.IList)e.NewValue;
			if (oldCollection != null && oldCollection is System.Collections.Specialized.INotifyCollectionChanged) ((System.Collections.Specialized.INotifyCollectionChanged)oldCollection).CollectionChanged -= treeView.OnSelectedItemsCollectionChanged_;
			if (newCollection != null && newCollection is System.Collections.Specialized.INotifyCollectionChanged) ((System.Collections.Specialized.INotifyCollectionChanged)newCollection).CollectionChanged += treeView.OnSelectedItemsCollectionChanged_;
		}

		/// <summary>
		/// Switching to Single keeps the last entry of SelectedItems as the selection and the
		/// anchor; for example, [A, B, C] becomes C. Other mode changes keep the selection.
		/// </summary>
		private static void OnSelectionModeChanged_(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			if (sender is VirtualizedTreeView)
			{
				VirtualizedTreeView treeView = (VirtualizedTreeView)sender;
				if ((System.Windows.Controls.SelectionMode)e.NewValue == System.Windows.Controls.SelectionMode.Single)
				{
					if (treeView.SelectedItems != null && treeView.SelectedItems.Count > 0)
					{
						object lastSelectedItem = treeView.SelectedItems[treeView.SelectedItems.Count-1];
						treeView.m_lastFocusedItem = lastSelectedItem;
						treeView.SelectedItem = lastSelectedItem;
						treeView.SelectedItems.Clear();
						treeView.SelectedItems.Add(lastSelectedItem);
					}
				}
			}
		}

		private static void OnShowBorderChanged_(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			if (!(sender is VirtualizedTreeView && e.NewValue is bool)) return;
			VirtualizedTreeView treeView = sender as VirtualizedTreeView;
			bool showBorder = (bool)e.NewValue;
			// Hidden rather than Collapsed; the border is arranged over the full bounds either
			// way.
			treeView.m_border.Visibility = showBorder ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
		}

		private static void OnBorderThicknessChanged_(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			VirtualizedTreeView treeView = sender as VirtualizedTreeView;
			if (treeView == null) return;
			if (!(e.NewValue is System.Windows.Thickness)) return;
			System.Windows.Thickness thickness = (System.Windows.Thickness)e.NewValue;

			treeView.m_border.BorderThickness = thickness;
		}

		/// <summary>
		/// Replaces the selection with the selectable rows on the visible path between the two
		/// items. If no path links them, GetNodesBetween_ returns nothing and the selection stays
		/// empty.
		/// </summary>
		private void AddNodesBetween_(object firstObject, object secondObject)
		{
			SelectedItems.Clear();
			List<Node> nodes = GetNodesBetween_(firstObject, secondObject);
			foreach(Node node in nodes)
			{
				if (node.IsSelectable) SelectedItems.Add(node.Item);
			}
		}

		/// <summary>
		/// Scrolls the least distance needed. A row above the view is aligned to the top, and one
		/// below is aligned to the bottom. For example, with view height 200, scroll 0 and a row
		/// spanning 400–422, Value becomes 222.
		/// </summary>
		private void EnsureVisible_(Node node)
		{
			Rect bounds = GetBoundsOfNode_(node, true);
			if (bounds.IsEmpty) return;
			if (m_scrollBar.Value > bounds.Top)
			{
				m_scrollBar.Value = Math.Min(bounds.Top, m_scrollBar.Maximum);
				UpdateVisibleNodes_();
			}
			else if (m_scrollBar.Value + m_viewBounds.Height < bounds.Bottom)
			{
				m_scrollBar.Value = Math.Max(bounds.Bottom - m_viewBounds.Height, 0.0);
				UpdateVisibleNodes_();
			}
		}

		/// <summary>
		/// Expands every ancestor of the node holding SelectedItem, stopping below the root. It
		/// returns at once when nothing is selected or that node is top level.
		/// </summary>
		private void ExpandParents_(Node node)
		{
			Node currentNode = null;
			if (FirstSelectedNode_ != null) currentNode = FirstSelectedNode_.Parent;
			if (currentNode == null) return;
			while (currentNode != m_rootNode)
			{
				currentNode.IsExpanded = true;
				currentNode = currentNode.Parent;
			}
		}

		/// <summary>
		/// Returns null before ItemsSource is set; otherwise searches the whole tree, including the
		/// root and collapsed branches.
		/// </summary>
		private Node FindNode_(System.Predicate<Node> predicate)
		{
			if (m_rootNode == null) return null;
			return FindNode_(predicate, m_rootNode);
		}

		/// <summary>
		/// Pre-order depth-first search. Each child list is copied before iterating, so a predicate
		/// that changes the tree cannot break the enumeration.
		/// </summary>
		private Node FindNode_(System.Predicate<Node> predicate, Node node)
		{
			if (predicate(node)) return node;
			foreach (Node child in node.Children.ToList())
			{
				Node result = FindNode_(predicate, child);
				if (result != null) return result;
			}
			return null;
		}

		/// <summary>
		/// Finds the neighbour in display order. Previous is the deepest last descendant of the
		/// previous sibling, or the parent when there is none, and that parent may be the root.
		/// Next is the first child, then the next sibling, then the next sibling of the nearest
		/// ancestor. With bVisibleOnly false, hidden rows and collapse state are ignored.
		/// </summary>
		private Node GetAdjacentNode_(Node node, bool bPrevious, bool bVisibleOnly)
		{
			Node parent = node.Parent;
			if (parent == null)
				return null;

			if (bPrevious)
			{
				Node sibling = parent.GetSibling(node, true, bVisibleOnly);
				if (sibling == null) 
				{
					return parent;
				}
				Node deepest = sibling;
				// When bVisibleOnly is false this descends unconditionally to the last leaf; when
				// true it stops at the first collapsed node.
				while (!bVisibleOnly || deepest.IsExpanded)
				{
					Node cousin = deepest.GetSibling(null, true, bVisibleOnly);
					if (cousin == null) return deepest;
					deepest = cousin;
				}

				return deepest;
			}
			else
			{
				if (!bVisibleOnly || node.IsExpanded)
				{
					Node child = node.GetSibling(null, false, bVisibleOnly);
					if (child != null) return child;
				}
				Node next = parent.GetSibling(node, false, bVisibleOnly);
				if (next != null) return next;

				// Climbs ancestors looking for their next sibling. Past the last row of the tree
				// the root's parent is null, so the result is null.
				while (parent != null)
				{
					Node nextAvailable = parent.GetSibling(node, false, bVisibleOnly);
					if (nextAvailable != null) return nextAvailable;
					node = parent;
					parent = parent.Parent;
				}
				return null;
			}
		}

		/// <summary>
		/// Repeats the single step until it reaches a selectable node or runs out. The root can
		/// come back, so callers compare the result with m_rootNode.
		/// </summary>
		private Node GetNextSelectableNode_(Node currentNode, bool bPrevious, bool bVisibleOnly)
		{
			Node adjacentNode = GetAdjacentNode_(currentNode, bPrevious, bVisibleOnly);
			while (adjacentNode != null && !adjacentNode.IsSelectable)
			{
				adjacentNode = GetAdjacentNode_(adjacentNode, bPrevious, bVisibleOnly);
			}
			return adjacentNode;
		}

		/// <summary>
		/// gets the nodes between the start and end items and adds them to a list
		/// </summary>
		/// <param name="endItem">the item to end the nodes at (should be visually higher in the tree)</param>
		/// <param name="startItem">the item to start the nodes at (should be visually lower in the tree)</param>
		private List<Node> GetNodesBetween_(object endItem, object startItem)
		{
			// Walks upward from the start row first. If that runs off the top, the walk restarts
			// downward. The result lists both ends, start first, or is empty when the end is on
			// neither path. For example, with rows A, B, C, D, calling it with B and D gives [D,
			// C, B].
			List<Node> nodes = new List<Node>();

			Node startNode = GetNodeWithItem_(startItem);
			Node endNode = GetNodeWithItem_(endItem);
			nodes.Add(startNode);
			Node traversalNode = startNode;
			while (traversalNode != null && traversalNode != endNode)
			{
				traversalNode = GetAdjacentNode_(traversalNode, true, true);
				nodes.Add(traversalNode);
			}

			if (traversalNode == null)
			{
				nodes = new List<Node> { startNode };
				traversalNode = startNode;

				while (traversalNode != null && traversalNode != endNode)
				{
					traversalNode = GetAdjacentNode_(traversalNode, false, true);
					nodes.Add(traversalNode);
				}
			}

			if (traversalNode != endNode) return new List<Node>();

			return nodes;
		}

		/// <summary>
		/// checks for shift up/down and handles movement accordingly
		/// </summary>
		/// <param name="bPrevious">is this the "up" movement</param>
		private void HandleShiftMovement_(bool bPrevious)
		{
			// Nothing to extend without a current selection or an anchor.
			if (SelectedItem == null && m_lastFocusedItem == null) return;
			// in this case the anchor node has been clicked on recently, there should be a new anchor:
			// which should be the next selectable node in the movement direction, or the previous selectable node opposite the movement direction
			if (SelectedItem == null && m_lastFocusedItem != null)
			{
				// The next selectable row in the movement direction becomes the selection head,
				// and the range runs back to the anchor.
				Node focusNode = GetNodeWithItem_(m_lastFocusedItem);
				Node NextNode = GetNextSelectableNode_(focusNode, bPrevious, true);
				if(NextNode == m_rootNode || NextNode == null) return;
				AddNodesBetween_(NextNode.Item, m_lastFocusedItem);
				SelectedItem = NextNode.Item;
				return;
			}
			/**
			 * This check is necessary in the case of a normal single select then a shift select, where m_lastfocusedItem is null
			 * but there is a selection.  This check will set the last focused item to the current selected item if the conditions fail
			 * the condition is that the only selected item is the item that is considered the focus
			 */
			 // in the case of a normal selection, then a ctrl+shift selection, the condition fails because of the multi selection
			else if (SelectedItem != null && SelectedItems != null && SelectedItems.Count == 1 && SelectedItems[0] == SelectedItem)
			{
				m_lastFocusedItem = SelectedItem;
			}

			// The head of the range moves one selectable row in the direction of travel.
			Node selectedNode = GetNodeWithItem_(SelectedItem);
			Node currentNode = GetNextSelectableNode_(selectedNode, bPrevious, true);
			if (currentNode == null || currentNode == m_rootNode) return;
			ExpandParents_(selectedNode);
			// Stepping onto a row already selected shrinks the range back toward the anchor.
			// Otherwise the range grows to include the new row. For example, with anchor B and
			// head D, Shift+Up gives B..C, and Shift+Down onto an unselected E gives B..E.
			if (currentNode.IsSelected)
			{
				AddNodesBetween_(currentNode.Item, m_lastFocusedItem);
				SelectedItem = currentNode.Item;
			}
			else
			{
				AddNodesBetween_(SelectedItem, m_lastFocusedItem);
				if (currentNode != null && currentNode.Item != null)
				{
					// The head row is added explicitly because AddNodesBetween_ only covered the
					// anchor up to the previous head.
					if (!SelectedItems.Contains( currentNode.Item) && currentNode.IsSelectable) SelectedItems.Add(currentNode.Item);
					if (currentNode.IsSelectable) SelectedItem = currentNode.Item;
				}
			}
		}

		/// <summary>
		/// Many nodes can report height changes in one burst, for example while a collection is
		/// reset. All of them collapse into a single queued scroll-range and visible-row recompute.
		/// </summary>
		private void OnChildHeightChanged_()
		{
			// Check to see if we have already queued O(N) call rather than potentially having several O(N)s queued
			if (m_bChildCountChanged) return;

			m_bChildCountChanged = true;
			Dispatcher.BeginInvoke((System.Action)(() =>
			{
				UpdateScrollBounds_();
				UpdateVisibleNodes_();
				// The flag is cleared only after the recompute has run, so changes raised during
				// it do not queue another.
				m_bChildCountChanged = false;
			}));
		}

		private void OnCollapseAll_(object sender, System.Windows.RoutedEventArgs e)
		{
			SetAllNodesExpanded_(m_rootNode, false);
		}

		private void OnExpandAll_(object sender, System.Windows.RoutedEventArgs e)
		{
			SetAllNodesExpanded_(m_rootNode, true);
		}

		/// <summary>
		/// Builds a Node for every object in the new source straight away; only the row visuals are
		/// virtualized. The height listener moves from the old root to the new one before the
		/// scroll range and rows are recomputed.
		/// </summary>
		private void OnItemsSourceChanged_(object itemsSource)
		{
			if (m_rootNode != null) m_rootNode.HeightChanged -= OnChildHeightChanged_;
			
			// Captures the current settings; nodes keep these copies until ItemsSource is
			// replaced.
			var defaults = new NodeDefaults
			{
				ItemHeight              = ItemHeight              ,
				CollapseNodesByDefault  = CollapseNodesByDefault  ,
				DisplayChildren         = DisplayChildren
			};

			m_rootNode = new Node(itemsSource, null, defaults);
			
			m_rootNode.HeightChanged += OnChildHeightChanged_;
			UpdateScrollBounds_();
			UpdateVisibleNodes_();

			InvalidateArrange();
		}

		private void OnScroll_(object sender, System.Windows.Controls.Primitives.ScrollEventArgs scrollEventArgs)
		{
			UpdateVisibleNodes_();
		}

		/// <summary>
		/// Refreshes the selected state of the visible rows. SelectedItem is re-derived unless
		/// OnSelectedItemChanged_ is writing the collection itself: it becomes the only item when
		/// exactly one remains, and null otherwise.
		/// </summary>
		private void OnSelectedItemsCollectionChanged_(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (SelectedItems == null) return;

			foreach (Node node in m_visibleNodes)
			{
				node.IsSelected = SelectedItems.Contains(node.Item);
			}
			// propagating updates here prevents circular property updates because SelectedItem update SelectedItems and vice versa, the flag prevents SelectedItems from propagating a change back to SelectedItem
			if(m_bProcessSelectedItemUpdates)
				SelectedItem = SelectedItems.Count == 1 ? SelectedItems[0] : null;
			InvalidateVisual();

			if(SelectedItemsChanged != null)
				SelectedItemsChanged();
		}

		/// <summary>
		/// Multiple-mode click selection. Ctrl+Shift merges or removes ranges, Ctrl toggles one
		/// item, Shift selects the range from the anchor, and a plain click selects only the item.
		/// SelectedItem is captured first because each branch changes it.
		/// </summary>
		private void ProcessKeyClickCombos_(object selectedItem)
		{
			object keyboardSelectedItem = SelectedItem;
			Node node = GetNodeWithItem_(selectedItem);

			// Clicks on rows marked not selectable are ignored in every branch.
			if (node != null && !node.IsSelectable) return;

			// shift + ctrl
			if (System.Windows.Input.Keyboard.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Shift) && System.Windows.Input.Keyboard.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Control))
			{
				// Ctrl+Shift needs an anchor to measure a range from.
				if (m_lastFocusedItem == null) return;
				// no current selection, so deselect
				if (keyboardSelectedItem == null)
				{
					List<Node> nodes = GetNodesBetween_(selectedItem, m_lastFocusedItem);
					foreach (Node nodeToDeselect in nodes)
					{
						SelectedItems.Remove(nodeToDeselect.Item);
					}
				}
				// combine ranges
				else
				{
					// Adds the range between the clicked row and the current head to the existing
					// selection without clearing it, then moves the head to the clicked row.
					List<Node> nodesToCombine = GetNodesBetween_(selectedItem, keyboardSelectedItem);
					foreach (Node nodeToAdd in nodesToCombine)
					{
						if (!SelectedItems.Contains(nodeToAdd.Item) && nodeToAdd.IsSelectable)
						{
							SelectedItems.Add(nodeToAdd.Item);
						}
					}
					SelectedItem = selectedItem;
				}
			}
			// ctrl
			else if (System.Windows.Input.Keyboard.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Control) && !System.Windows.Input.Keyboard.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Shift))
			{
				// Toggling an item off clears SelectedItem and makes that item the anchor; when
				// exactly one item remains, it becomes both the selection and the anchor.
				if (SelectedItems.Contains(selectedItem))
				{
					SelectedItems.Remove(selectedItem);
					m_lastFocusedItem = selectedItem;
					SelectedItem = null;
					if (SelectedItems.Count == 1)
					{
						SelectedItem = SelectedItems[0];
						m_lastFocusedItem = SelectedItem;
					}
				}
				else
				{
					SelectedItems.Add(selectedItem);
					m_lastFocusedItem = selectedItem;
					SelectedItem = selectedItem;
				}
			}
			// shift
			else if (System.Windows.Input.Keyboard.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Shift) && !System.Windows.Input.Keyboard.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Control))
			{
				if (m_lastFocusedItem == null && SelectedItem == null) return;
				/* 
				This check is necessary in the case of a normal single selection of an item, then a shift selection, where m_lastfocusedItem is null
				but there is a selection, if the single selected item is the only selection, then it becomes the anchor
				*/
				if(SelectedItem != null && SelectedItems != null && SelectedItems.Count == 1 && SelectedItems[0] == SelectedItem)
				{
					m_lastFocusedItem = SelectedItem;
				}

				// Unlike Ctrl+Shift, a plain Shift click discards the earlier selection and keeps
				// only the range from the anchor to the clicked row.
				SelectedItems.Clear();
				List<Node> nodes = GetNodesBetween_(selectedItem, m_lastFocusedItem);
				foreach (Node nodeToAdd in nodes)
				{
					// Rows that are not selectable are removed rather than added; each row appears
					// once on a walk, so duplicates do not arise.
					if (!SelectedItems.Contains(nodeToAdd.Item) && nodeToAdd.IsSelectable)
						SelectedItems.Add(nodeToAdd.Item);
					else SelectedItems.Remove(nodeToAdd.Item);
				}
				SelectedItem = selectedItem;
			}
			// normal click
			else
			{
				// A plain click selects just the item and resets the anchor to it.
				SelectedItems.Clear();
				SelectedItems.Add(selectedItem);
				SelectedItem = selectedItem;
				m_lastFocusedItem = selectedItem;
			}
			InvalidateVisual();
		}

		/// <summary>
		/// Keyboard combinations in Multiple mode. Ctrl+A adds every selectable sibling of the
		/// selected or anchor row to the selection, not the whole tree. Shift+Up and Shift+Down
		/// hand over to HandleShiftMovement_.
		/// </summary>
		private void ProcessKeyCombos_(System.Windows.Input.KeyEventArgs keyEventArgs)
		{
			System.Windows.Input.KeyboardDevice key = keyEventArgs.KeyboardDevice;
			// ctrl + a
			if(key.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Control) && keyEventArgs.Key == System.Windows.Input.Key.A)
			{
				if (SelectedItem == null && m_lastFocusedItem == null) return;
				Node selectedNode = SelectedItem != null ? GetNodeWithItem_(SelectedItem) : GetNodeWithItem_(m_lastFocusedItem);
				if (selectedNode == null) return;
				ExpandParents_(selectedNode);
				// Selection spreads only across the row's siblings under the same parent; rows
				// already selected are left as they are.
				foreach (Node node in selectedNode.Parent.Children)
				{
					if (!SelectedItems.Contains(node.Item) && node.IsSelectable) SelectedItems.Add(node.Item);
				}
			}
			// shift + up
			else if (key.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Shift) && keyEventArgs.Key == System.Windows.Input.Key.Up)
			{
				if (SelectedItem == null && m_lastFocusedItem == null) return;
				HandleShiftMovement_(true);
			}
			// shift + down
			else if (key.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Shift) && keyEventArgs.Key == System.Windows.Input.Key.Down)
			{
				if (SelectedItem == null && m_lastFocusedItem == null) return;
				HandleShiftMovement_(false);
			}
			InvalidateVisual();
		}

		/// <summary>
		/// Visits children before their parent. The root's own flag is left alone, so top-level
		/// rows stay displayed after Collapse All.
		/// </summary>
		private void SetAllNodesExpanded_(Node node, bool bIsExpanded)
		{
			if (node == null) return;
			foreach (var child in node.Children)
			{
				SetAllNodesExpanded_(child, bIsExpanded);
			}
			if (node != m_rootNode) node.IsExpanded = bIsExpanded;
		}

		/// <summary>
		/// Creates the adorner the first time a target appears and covers the target row with its
		/// whole subtree, clipped to the view. If no adorner layer is found, the drag proceeds
		/// without a highlight. The adorner is removed once the target is cleared.
		/// </summary>
		private void UpdateDropAdorner_()
		{
			if (m_dragNode != null)
			{
				if (m_dropAdorner == null)
				{
					System.Windows.Documents.AdornerLayer adornerLayer = System.Windows.Documents.AdornerLayer.GetAdornerLayer(this);
					if (adornerLayer == null) return;
					m_dropAdorner = new DropTargetAdorner(this);
					adornerLayer.Add(m_dropAdorner);
				}

				// Top is the row's view-relative position from the last UpdateVisibleNodes_, so
				// the highlight follows the current scroll.
				Rect bounds = new Rect(m_viewBounds.Left, m_dragNode.Top, m_viewBounds.Width, m_dragNode.HeightWithChildren);
				bounds.Intersect(m_viewBounds);
				m_dropAdorner.Bounds = bounds;
			}
			else
			{
				if (m_dropAdorner != null)
				{
					System.Windows.Documents.AdornerLayer adornerLayer = System.Windows.Documents.AdornerLayer.GetAdornerLayer(this);
					if (adornerLayer != null) adornerLayer.Remove(m_dropAdorner);
					m_dropAdorner = null;
				}
			}
		}

		/// <summary>
		/// Recomputes the view bounds and scroll range. The content height is the root's block
		/// minus its own undrawn row. For example, 10 rows of 22 give 220, so a 200-high view gets
		/// Maximum 20 and a visible bar. Shorter content hides the bar and sets Maximum to 0.
		/// </summary>
		private void UpdateScrollBounds_()
		{
			m_viewBounds = new System.Windows.Rect(k_borderPadding, k_borderPadding, Math.Max(m_renderSize.Width - k_borderPadding * 2.0, 0), Math.Max(m_renderSize.Height - k_borderPadding * 2.0, 0));
			double viewHeight = m_viewBounds.Height;

			m_scrollBar.Minimum     = 0.0;
			// ViewportSize sets the thumb length relative to the range; LargeChange pages by one
			// full view.
			m_scrollBar.ViewportSize = viewHeight;
			m_scrollBar.SmallChange = ItemHeight;
			m_scrollBar.LargeChange = viewHeight;

			if (m_rootNode == null)
			{
				m_scrollBar.Maximum    = 0.0;
				m_scrollBar.Visibility = System.Windows.Visibility.Hidden;
				return;
			}

			double heightOfContent = m_rootNode.HeightWithChildren - m_rootNode.Height;
			if (heightOfContent < viewHeight)
			{
				m_scrollBar.Maximum    = 0.0;
				m_scrollBar.Visibility = System.Windows.Visibility.Hidden;
				return;
			}

			m_scrollBar.Maximum = heightOfContent - viewHeight;
			m_scrollBar.Visibility = System.Windows.Visibility.Visible;

			// The row area gives up the bar's width only when it is wider than the bar.
			if (m_viewBounds.Width > m_scrollBar.Width)
			{
				m_viewBounds.Width -= m_scrollBar.Width;
			}
		}

		/// <summary>
		/// Recursive layout pass, where bottom is the content y of the next row. Each visible node
		/// occupies its whole block. A block entirely above the view is skipped with all its
		/// descendants, and a node starting below the view ends this level. For example, with rows
		/// of 22, scroll 50 and view height 100, the row at 45–67 gets Top -5.
		/// </summary>
		private void UpdateVisibleNodes_(IEnumerable<Node> nodes, double left, double bottom, double viewTop, double viewBottom)
		{
			foreach (var node in nodes)
			{
				// A null entry ends the walk of this level.
				if (node == null) return;
				if (!node.IsVisible) continue;

				// Uses the larger of the row and block heights; a hidden parent's block can be 0,
				// and this keeps its row height.
				double bestHeight = (node.Height > node.HeightWithChildren) ? node.Height : node.HeightWithChildren;
				double nodeTop    = bottom;
				double nodeBottom = bottom + bestHeight;

				if ((nodeTop > viewBottom)) return;
				if (nodeBottom >= viewTop)
				{
					node.Left = left;
					node.Top  = bottom - viewTop;
					if (m_visibleNodes == null || m_nextVisibleNodeSet == null) return;
					m_visibleNodes.Add(node);
					m_nextVisibleNodeSet.Add(node);

					// Children are laid out below the parent's own row, one indent deeper, and are
					// appended right after the parent, which keeps the list in display order.
					if (node.IsExpanded)
						UpdateVisibleNodes_(node.Children.ToList(), left + IndentAmount, bottom + node.Height, viewTop, viewBottom);
				}
				bottom = nodeBottom;
			}
		}

		//
		// Static Data
		//

		private static readonly System.Windows.Input.ICommand ms_expandAllCommand   = new System.Windows.Input.RoutedCommand("ExpandAll",   typeof(VirtualizedTreeView));
		private static readonly System.Windows.Input.ICommand ms_collapseAllCommand = new System.Windows.Input.RoutedCommand("CollapseAll", typeof(VirtualizedTreeView));

		/// <summary>
		/// Settings captured from the view when ItemsSource is set; being a struct, each node keeps
		/// its own copy and passes it to its children.
		/// </summary>
		protected struct NodeDefaults
		{
			public double ItemHeight
			{
				get;
				set;
			}

			public bool CollapseNodesByDefault
			{
				get;
				set;
			}

			public bool DisplayChildren
			{
				get;
				set;
			}
		}

		/// <summary>
		/// Visual for one row: a ContentPresenter showing the object through templates, an optional
		/// expander toggle while the node has children, and a spinner while it is working. Nodes
		/// create it when the row scrolls into view and drop it when the row leaves.
		/// </summary>
		protected class Item : System.Windows.FrameworkElement, IDragActionObjectCustomCursor, IDragActionObject
		{
			public Item(object obj)
			{
				m_contentPresenter.Content = obj;
				AddVisualChild(m_contentPresenter);

				Loaded += new System.Windows.RoutedEventHandler(OnLoaded_);
			}

			private void OnLoaded_(object sender, System.Windows.RoutedEventArgs routedEventArgs)
			{
				ApplyEffect_();
			}

			/// <summary>
			/// The style is looked up only once the toggle is loaded into the tree, so resources
			/// from the surrounding tree can resolve.
			/// </summary>
			private void OnExpanderLoaded_(object sender, System.Windows.RoutedEventArgs routedEventArgs)
			{
				m_expander.Style = (System.Windows.Style)TryFindResource("ExpandCollapseToggleStyle");
			}

			/// <summary>
			/// Matches VisualChildrenCount: the content is always 0, the expander takes 1 when
			/// present, and the spinner takes the next free index.
			/// </summary>
			protected override System.Windows.Media.Visual GetVisualChild(int index)
			{
				if (index == 0) return m_contentPresenter;
				if (index == 1 && m_expander != null) return m_expander;
				if (index == 1 && m_expander == null && m_spinner != null) return m_spinner;
				if (index == 2 && m_spinner != null) return m_spinner;
				return null;
			}

			protected override int VisualChildrenCount
			{
				get {
					int count = 1;
					if (m_expander != null) count++;
					if (m_spinner != null) count++;
					return count;
				}
			}

			/// <summary>
			/// Filled by the owning Node when a drag begins, from the item's
			/// IDragActionObjectCustomCursor.
			/// </summary>
			public System.Windows.Input.Cursor DraggingCursor
			{
				get;
				set;
			}

			/// <summary>
			/// Content is measured with the expander column removed; the expander and spinner get
			/// the whole slot.
			/// </summary>
			protected override System.Windows.Size MeasureOverride(System.Windows.Size availableSize)
			{
				if (m_expander != null) m_expander.Measure(availableSize);
				if (m_spinner != null) m_spinner.Measure(availableSize);
				m_contentPresenter.Measure(new System.Windows.Size(System.Math.Max(availableSize.Width - k_expanderWidth, 0.0), availableSize.Height));
				return availableSize;
			}

			protected override System.Windows.Size ArrangeOverride(System.Windows.Size finalSize)
			{
				if (m_expander != null)
				{
					// The expander is vertically centred in a 15-wide column; for example, a
					// 22-high row and a 12-high toggle put it at y 5.
					m_expander.Arrange(new System.Windows.Rect(0.0, (finalSize.Height - m_expander.DesiredSize.Height) / 2.0, k_expanderWidth, m_expander.DesiredSize.Height));
				}
				if (m_spinner != null)
				{
					// The spinner gets the whole row, but its left alignment, fixed size and
					// margin keep it near the left edge.
					m_spinner.Arrange(new System.Windows.Rect(0.0, 0.0, finalSize.Width, finalSize.Height));
				}

				// Content starts one unit past the expander column whether or not an expander
				// exists, so text stays aligned across rows.
				m_contentPresenter.Arrange(new System.Windows.Rect(k_expanderWidth + 1.0, 0.0, System.Math.Max(finalSize.Width - k_expanderWidth - 1.0, 0.0), finalSize.Height));

				return finalSize;
			}

			/// <summary>
			/// The stored flag is updated before the toggle, so OnExpanderChecked_ sees matching
			/// values and raises no ExpandedChanged for programmatic changes.
			/// </summary>
			public bool IsExpanded
			{
				get {
					return m_bIsExpanded;
				}
				set {
					if (value != m_bIsExpanded)
					{
						m_bIsExpanded = value;
						if (m_expander != null) m_expander.IsChecked = value;
					}
				}
			}

			/// <summary>
			/// Runs for user clicks on the toggle and forwards the new state to the owning Node
			/// through ExpandedChanged.
			/// </summary>
			private void OnExpanderChecked_(object sender, System.Windows.RoutedEventArgs e)
			{
				if(m_expander.IsChecked.Value == m_bIsExpanded)	return;
				m_bIsExpanded = m_expander.IsChecked.Value;
				if(ExpandedChanged != null)
					ExpandedChanged(m_expander.IsChecked.Value);
			}

			public event BoolHandler ExpandedChanged;

			/// <summary>
			/// The getter reports whether an expander currently exists, which lags the setter
			/// because creation is posted to the dispatcher.
			/// </summary>
			public bool HasChildren
			{
				get {
					return m_expander != null;
				}
				set {
					if (m_bHasChildren != value)
					{
						m_bHasChildren = value;
						UpdateExpander_();
					}
				}
			}

			/// <summary>
			/// Posted at Render priority. The callback re-reads the current flags, so several
			/// queued updates settle on the final state. An expander is shown only for a node that
			/// has children and is not working.
			/// </summary>
			private void UpdateExpander_()
			{
				System.Windows.Application.Current.Dispatcher?.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, (System.Action)(() =>
				{
					bool needsExpander = m_bHasChildren && !m_bIsWorking;
					if (needsExpander == (m_expander != null)) return;
					if (!needsExpander && m_expander != null)
					{
						m_expander.Checked -= OnExpanderChecked_;
						m_expander.Unchecked -= OnExpanderChecked_;
						RemoveVisualChild(m_expander);
						m_expander = null;
					}
					else
					{
						m_expander = new System.Windows.Controls.Primitives.ToggleButton();
						m_expander.IsChecked = m_bIsExpanded;
						m_expander.Checked += OnExpanderChecked_;
						m_expander.Unchecked += OnExpanderChecked_;
						m_expander.Loaded += OnExpanderLoaded_;

						// apply effects if this item is already selected
						if (m_selectionEffect != null && m_hilightedElements.Any()) m_expander.Effect = m_selectionEffect;
						AddVisualChild(m_expander);
					}
					InvalidateArrange();
				}));
			}

			/// <summary>
			/// While working, the expander is removed and a spinner shown; both updates are
			/// deferred.
			/// </summary>
			public bool IsWorking
			{
				get {
					return m_bIsWorking;
				}
				set {
					if (m_bIsWorking != value)
					{
						m_bIsWorking = value;
						UpdateExpander_();
						UpdateSpinner_();
					}
				}
			}

			/// <summary>
			/// Deferred like UpdateExpander_ and re-checked when it runs, so a quick
			/// true-then-false sequence leaves no spinner.
			/// </summary>
			private void UpdateSpinner_()
			{
				System.Windows.Application.Current.Dispatcher?.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, (System.Action)(() =>
				{
					bool constructSpinner = m_bIsWorking;
					if (constructSpinner == (m_spinner != null)) return;
					if (!constructSpinner && m_spinner != null)
					{
						RemoveVisualChild(m_spinner);
						m_spinner = null;
					}
					else
					{
						m_spinner = new Spinner();
						m_spinner.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
						m_spinner.VerticalAlignment = System.Windows.VerticalAlignment.Center;
						m_spinner.Height = (double)k_spinnerSize;
						m_spinner.Width  = (double)k_spinnerSize;
						m_spinner.Margin = new System.Windows.Thickness(3.0, 0.0, 0.0, 0.0);
						// apply effects if this item is already selected
						if (m_selectionEffect != null && m_hilightedElements.Any()) m_spinner.Effect = m_selectionEffect;
						AddVisualChild(m_spinner);
					}
					InvalidateArrange();
				}));
			}

			/// <summary>
			/// A row that is not selectable refuses true but can always be set to false.
			/// </summary>
			public bool IsSelected
			{
				get {
					return m_bIsSelected;
				}
				set {
					if (!m_bIsSelectable & value) return;
					if (value == m_bIsSelected) return;
					m_bIsSelected = value;
					ApplyEffect_();
				}
			}

			public bool IsSelectable
			{
				get {
					return m_bIsSelectable;
				}
				set {
					if (value == m_bIsSelectable) return;
					m_bIsSelectable = value;
				}
			}

			private void ApplyEffect_()
			{
			}

			/// <summary>
			/// Treats every point of the row's area as a hit, even where nothing is drawn, so
			/// clicks and drag starts land on the item.
			/// </summary>
			protected override System.Windows.Media.HitTestResult HitTestCore(System.Windows.Media.PointHitTestParameters hitTestParameters)
			{
				return new System.Windows.Media.PointHitTestResult(this, hitTestParameters.HitPoint);
			}

			public void DragAction(object obj)
			{
			}

			private System.Windows.Controls.ContentPresenter m_contentPresenter = new System.Windows.Controls.ContentPresenter();
			/// <summary>
			/// The spinner size and the expander column width are in device-independent units.
			/// </summary>
			private const double k_spinnerSize = 15.0;
			private const double k_expanderWidth = 15.0;
			private System.Windows.Controls.Primitives.ToggleButton m_expander;
			private Spinner m_spinner;
			/// <summary>
			/// Items start expanded; the Node sets the real state in its initializer.
			/// </summary>
			private bool m_bIsExpanded = true;
			private bool m_bIsSelected;
			private bool m_bIsSelectable = true;
			private bool m_bHasChildren;
			private bool m_bIsWorking;
			private List<System.Windows.UIElement> m_hilightedElements = new List<System.Windows.UIElement>();
			/// <summary>
			/// Shared by all items. Freezing it makes it unmodifiable, so one instance can be
			/// applied to many elements.
			/// </summary>
			private static ColourizeEffect m_selectionEffect;

			static Item()
			{
				m_selectionEffect = new ColourizeEffect();
				m_selectionEffect.Amount = 1.0;
				m_selectionEffect.Colour = System.Windows.Media.Colors.Red;
				m_selectionEffect.Freeze();
			}
		}

		/// <summary>
		/// Model for one object in the tree. It tracks visibility, expansion, selection, working
		/// state, its own row height and its block height, and keeps child nodes in step with
		/// collection notifications. It creates its row Item only while visible in the viewport.
		/// </summary>
		protected class Node : IDisposable
		{
			/// <summary>
			/// Reads the item's optional interfaces, subscribes to their events, builds child nodes
			/// recursively, and computes its height last, once the children exist.
			/// </summary>
			public Node(object obj, Node parent, NodeDefaults defaults)
			{
				m_object = obj;
				m_visibleObject = m_object as IVisibleObject;
				m_expandableObject = m_object as IExpandable;
				m_parent = parent;
				m_defaults = defaults;
				m_height = m_defaults.ItemHeight;

				// Only non-root nodes follow CollapseNodesByDefault; the root stays expanded so
				// the top level is shown.
				if (parent != null)
				{
					m_bExpanded = !m_defaults.CollapseNodesByDefault;
				}

				if (m_visibleObject != null)
				{
					m_bVisible = m_visibleObject.IsVisible;
					m_visibleObject.IsVisibleChanged += OnObjectVisibleChanged_;
				}

				// When collapsing by default, the object's own IsExpanded is ignored.
				if (m_expandableObject != null && !m_defaults.CollapseNodesByDefault)
				{
					m_bExpanded = m_expandableObject.IsExpanded;
				}


				if (m_object is IObjectRowTraits)
				{
					var traits = m_object as IObjectRowTraits;
					m_padding = traits.Padding;
					m_paddingWithChildren = traits.PaddingWithChildren;
					// Padding enlarges the row itself; for example, ItemHeight 22 with top 2 and
					// bottom 3 gives 27.
					m_height += m_padding.Top + m_padding.Bottom;
				}

				if (m_object is IIsWorkingObject)
				{
					var workingObject = m_object as IIsWorkingObject;
					workingObject.IsWorkingChanged += UpdateWorking_;
					workingObject.FinishedEditing += FinishedEditing_;
					m_isAsyncLoadingTree = workingObject.IsAsyncLoading;
					// Applies the initial working state; while working on an async loading tree,
					// height updates are suspended.
					UpdateWorking_(workingObject.IsWorking);
				}

				if(m_object is ISelectable)
				{
					var selectableObject = m_object as ISelectable;
					m_bIsSelectable = selectableObject.IsSelectable;
				}

				// Subscribes before enumerating, so a notifying collection reports changes after
				// its current contents were read.
				IEnumerable childObjects = ChildObjectEnumeration_;
				if (childObjects != null)
				{
					var collection = childObjects as System.Collections.Specialized.INotifyCollectionChanged;
					if (collection != null)
						collection.CollectionChanged += OnCollectionChanged_;
					foreach (object child in childObjects)
					{
						m_children.Add(new Node(child, this, m_defaults));
					}
				}
				// Each child constructor has already pushed its height up to this node; this call
				// settles the node's own total and its has-children state.
				UpdateChildHeight_(false);
			}

			private void FinishedEditing_()
			{
				UpdateChildHeight_(false);
			}

			/// <summary>
			/// Unhooks every event subscribed in the constructor, disposes the object when it is
			/// IDisposable, and disposes the children depth-first. The collection is unsubscribed
			/// from whatever the enumeration returns now.
			/// </summary>
			public void Dispose()
			{
				if(m_object is IIsWorkingObject)
				{
					var workingObject = m_object as IIsWorkingObject;
					workingObject.IsWorkingChanged -= UpdateWorking_;
					workingObject.FinishedEditing  -= FinishedEditing_;
				}
				
				if (ChildObjectEnumeration_ is System.Collections.Specialized.INotifyCollectionChanged)
				{
					var collection = (System.Collections.Specialized.INotifyCollectionChanged)ChildObjectEnumeration_;
					collection.CollectionChanged -= OnCollectionChanged_;
				}

				if(m_visibleObject != null)
					m_visibleObject.IsVisibleChanged -= OnObjectVisibleChanged_;

				var disposableObj = m_object as IDisposable;
				if (disposableObj != null) disposableObj.Dispose();

				if(m_children != null) foreach (IDisposable node in m_children.ToList()) if(node != null) node.Dispose();

				if(m_item != null)
				{
					m_item.ExpandedChanged -= OnElementExpandedChanged_;
					m_item = null;
				}
				m_parent = null;
			}

			public Node Parent
			{
				get
				{
					return m_parent;
				}
			}

			public IEnumerable<Node> Children
			{
				get { return m_children; }
			}

			/// <summary>
			/// Visibility changes alter this node's block height, and the change propagates up.
			/// </summary>
			private void OnObjectVisibleChanged_(bool bVisible)
			{
				if (m_bVisible == bVisible) return;
				m_bVisible = bVisible;
				UpdateChildHeight_(false);
			}

			/// <summary>
			/// Chooses which collection supplies children. With DisplayChildren off, only an object
			/// that is itself IEnumerable has children. Otherwise IEnumerableParent takes
			/// precedence over IHierarchicalObject, and then over the object itself.
			/// </summary>
			private IEnumerable ChildObjectEnumeration_
			{
				get
				{
					if (!m_defaults.DisplayChildren) return m_object as IEnumerable;
					if (m_object is IEnumerableParent) return ((IEnumerableParent)m_object).Children;
					else if (m_object is IHierarchicalObject) return ((IHierarchicalObject)m_object).Children;
					return m_object as IEnumerable;
				}
			}

			/// <summary>
			/// Mirrors collection changes into m_children by clamping the reported indexes and
			/// searching for items rather than trusting positions. It then recomputes heights,
			/// which reaches the view through HeightChanged.
			/// </summary>
			private void OnCollectionChanged_(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
			{
				// indexes aren't guaranteed to be true for oldStartingIndex

				int oldStartingIndex = Math.Max( Math.Min(e.OldStartingIndex, m_children.Count - 1), 0);
				int newStartingIndex = Math.Max(e.NewStartingIndex, 0);

				if (newStartingIndex > m_children.Count) newStartingIndex = m_children.Count;

				// Move and Replace can keep the total height while changing order or content, so
				// they force the update all the way up to the root.
				bool needToInvalidateArrange = e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Move || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace;
				switch (e.Action)
				{
					case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
						foreach (object obj in e.NewItems)
						{
							// New items are inserted in order at consecutive positions from the
							// start index.
							m_children.Insert(newStartingIndex, new Node(obj, this, m_defaults));
							newStartingIndex++;
						}
						UpdateChildHeight_(needToInvalidateArrange);
						break;
					case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
						foreach (object obj in e.OldItems)
						{
							// Each moved item is found by reference, taken out and reinserted at
							// the next target position.
							int index = FindChildIndex_(obj, oldStartingIndex);
							if (index >= 0)
							{
								Node node = m_children[index];
								m_children.RemoveAt(index);
								m_children.Insert(newStartingIndex, node);
								newStartingIndex++;
							}
							if (oldStartingIndex >= 0) oldStartingIndex++;
						}
						UpdateChildHeight_(needToInvalidateArrange);
						break;
					case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
						foreach (object obj in e.OldItems)
						{
							int index = FindChildIndex_(obj, oldStartingIndex);
							if (index >= 0)
							{
								m_children.RemoveAt(index);
							}
						}
						UpdateChildHeight_(needToInvalidateArrange);
						break;
					case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
						if (e.OldItems.Count != e.NewItems.Count) return;
						for (int i = 0; i < e.OldItems.Count && i < e.NewItems.Count; i++)
						{
							int index = FindChildIndex_(e.OldItems[i], oldStartingIndex);
							if (index >= 0)
							{
								// A replaced item gets a fresh node with default state.
								m_children[index] = new Node(e.NewItems[i], this, m_defaults);
							}
							if (oldStartingIndex >= 0) oldStartingIndex++;
						}
						UpdateChildHeight_(needToInvalidateArrange);
						break;
					case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
						// Rebuilds the children from the current enumeration. When none remain,
						// the height is zeroed and the parent chain and listeners are forced to
						// update.
						m_children.Clear();
						IEnumerable newChildEnumerable = ChildObjectEnumeration_;
						if (newChildEnumerable != null)
						{
							foreach (object obj in newChildEnumerable)
							{
								m_children.Add(new Node(obj, this, m_defaults));
							}
						}

						if (m_children.Any()) UpdateChildHeight_(true);
						else
						{
							m_heightWithChildren = 0.0;
							if (m_parent != null) m_parent.UpdateChildHeight_(true);
							if (HeightChanged != null)
								HeightChanged();
						}
						break;
				}
			}

			/// <summary>
			/// Circular search from a hint; for example, with 5 children and a start of 3 it checks
			/// 3, 4, 0, 1, 2. An empty list returns -1.
			/// </summary>
			private int FindChildIndex_(object obj, int startingIndex)
			{
				int adjusted = Math.Min(Math.Max(startingIndex, 0), m_children.Count - 1);
				for (int i = 0; i < m_children.Count; i++)
				{
					int currentIndex = (i + adjusted) % m_children.Count;
					if (m_children[currentIndex].Item == obj) return currentIndex;
				}

				return -1;
			}

			/// <summary>
			/// The block height is the own row plus padding-with-children when visible, plus the
			/// blocks of visible children when expanded, visible and not working. For example, a 22
			/// row with two leaf children gives 66, or 22 when collapsed. Changes propagate upward
			/// only when the value differs unless forced.
			/// </summary>
			private void UpdateChildHeight_(bool bAlwaysUpdateParent)
			{
				// during async loading, don't update parents
				if (m_bIsWorking && m_isAsyncLoadingTree) return;
				int numVisible = 0;
				double childHeight = 0.0;
				foreach (Node child in m_children)
				{
					if (child.IsVisible)
					{
						numVisible++;
						if (m_bExpanded && m_bVisible && !m_bIsWorking)
						{
							childHeight += child.HeightWithChildren;
						}
					}
				}

				// A hidden node contributes 0, and so do its children, because they are skipped
				// while hidden.
				if (IsVisible) childHeight += m_height + m_paddingWithChildren.Top + m_paddingWithChildren.Bottom;
				
				if (childHeight != m_heightWithChildren || bAlwaysUpdateParent)
				{
					m_heightWithChildren = childHeight;
					if (m_parent != null) m_parent.UpdateChildHeight_(bAlwaysUpdateParent);
					if (HeightChanged != null)
						HeightChanged();
				}

				// Counts visible children regardless of expansion, so a collapsed parent keeps its
				// expander.
				bool hasChildren = numVisible > 0;
				if (hasChildren != m_bHasChildren || (m_item != null && m_item.HasChildren != hasChildren))
				{
					if (m_item != null) m_item.HasChildren = hasChildren;
					m_bHasChildren = hasChildren;
				}
			}

			public double Height { get { return m_height; } }

			public double HeightWithChildren { get { return m_heightWithChildren; } }

			public event VoidHandler HeightChanged;

			public bool HasChildren { get { return m_bHasChildren; } }

			/// <summary>
			/// Set by UpdateVisibleNodes_ in view coordinates; stale for rows not laid out in the
			/// last pass.
			/// </summary>
			public double Left { get; set; }

			public double Top { get; set; }

			/// <summary>
			/// Setting true creates a new Item seeded from the node's state and wires drag and
			/// expansion events. Setting false detaches the Item and drops it.
			/// </summary>
			public bool HasElement
			{
				get
				{
					return m_item != null;
				}
				set
				{
					if (value == (m_item != null)) return;
					if (value)
					{
						if (m_item != null)
						{
							m_item.ExpandedChanged -= OnElementExpandedChanged_;
						}

						m_item = new VirtualizedTreeView.Item(m_object)
						{
							IsWorking = m_bIsWorking,
							IsExpanded = m_bExpanded,
							IsSelected = m_bIsSelected,
							IsSelectable = m_bIsSelectable,
							HasChildren = m_bHasChildren
						};

						// When a drag starts on the row, OnDragBegin_ runs with the drag argument.
						DragBehaviours.SetDragInitiatedCommand(m_item, new Command((VoidHandler)null, new ActionWithArgsHandler(OnDragBegin_), null, null, null, null, null));
						m_item.ExpandedChanged += OnElementExpandedChanged_;
					}
					else
					{
						m_item.ExpandedChanged -= OnElementExpandedChanged_;
						m_item = null;
					}
				}
			}

			internal VirtualizedTreeView.Item Element
			{
				get { return m_item; }
			}

			/// <summary>
			/// Programmatic changes push the state to the row and to IExpandable items, then
			/// recompute heights.
			/// </summary>
			public bool IsExpanded
			{
				get
				{
					return m_bExpanded;
				}
				set
				{
					if (m_bExpanded == value) return;
					m_bExpanded = value;
					if (m_item != null) m_item.IsExpanded = value;
					if (m_expandableObject != null) m_expandableObject.IsExpanded = value;
					UpdateChildHeight_(false);
				}
			}

			public bool IsVisible
			{
				get
				{
					return m_bVisible;
				}
			}

			/// <summary>
			/// Driven by the expander toggle; the Item has already stored the value, so only the
			/// model and heights are updated here.
			/// </summary>
			private void OnElementExpandedChanged_(bool bExpanded)
			{
				if (bExpanded == m_bExpanded) return;
				m_bExpanded = bExpanded;
				if (m_expandableObject != null)	m_expandableObject.IsExpanded = bExpanded;
				UpdateChildHeight_(false);
			}

			/// <summary>
			/// With node null, a previous search starts after the last child and a next search
			/// before the first. A node that is not a child gives null. For example, with children
			/// [A, B, C], a visible-only previous search from C skips a hidden B and returns A.
			/// </summary>
			public Node GetSibling(Node node, bool bPrevious, bool bVisibleOnly)
			{
				int index = -1;

				if (node != null)
				{
					index = m_children.IndexOf(node);
					if (index == -1)
						return null;
				}
				else
				{
					if (bPrevious)
						index = m_children.Count;
					else
						index = -1;
				}

				if (bPrevious)
				{
					while (index > 0)
					{
						index--;
						if (!bVisibleOnly || m_children[index].IsVisible) return m_children[index];
					}
				}
				else
				{
					while (index < m_children.Count - 1)
					{
						index++;
						if (!bVisibleOnly || m_children[index].IsVisible) return m_children[index];
					}
				}

				return null;
			}

			public bool IsSelected
			{
				get
				{
					return m_bIsSelected;
				}
				set
				{
					// Same rule as on Item: a row that is not selectable can be deselected but not
					// selected.
					if (!m_bIsSelectable & value) return;
					if (value == m_bIsSelected) return;
					m_bIsSelected = value;
					if (m_item != null) m_item.IsSelected = m_bIsSelected;
				}
			}

			public bool IsSelectable
			{
				get
				{
					return m_bIsSelectable;
				}
			}

			/// <summary>
			/// Fills in the custom drag cursor once, then forwards the drag to an item implementing
			/// IDragActionObject.
			/// </summary>
			private void OnDragBegin_(object obj)
			{
				if (m_item != null && m_item.DraggingCursor == null)
				{
					var customCursorObject = m_object as IDragActionObjectCustomCursor;
					if (customCursorObject != null)
					{
						m_item.DraggingCursor = customCursorObject.DraggingCursor;
					}
				}
				if (m_object is IDragActionObject)
				{
					(m_object as IDragActionObject).DragAction(obj);
				}
			}

			/// <summary>
			/// Ignores repeats, forwards the state to the row if one exists, and recomputes
			/// heights, since working nodes hide their children.
			/// </summary>
			private void UpdateWorking_(bool bIsWorking)
			{
				if (m_bIsWorking == bIsWorking) return;
				m_bIsWorking = bIsWorking;
				if (m_item != null)
				{
					m_item.IsWorking = m_bIsWorking;
				}
				UpdateChildHeight_(false);
			}

			public object Item { get { return m_object; } }

			private List<Node> m_children = new List<Node>();

			private readonly object m_object;
			private IVisibleObject m_visibleObject;
			private IExpandable m_expandableObject;
			private NodeDefaults m_defaults;
			private Node m_parent;
			/// <summary>
			/// Includes the row padding and is fixed at construction.
			/// </summary>
			private readonly double m_height;
			private System.Windows.Thickness m_padding;
			private System.Windows.Thickness m_paddingWithChildren;
			/// <summary>
			/// Zero until the constructor's final UpdateChildHeight_; afterwards it holds this
			/// node's whole block height.
			/// </summary>
			private double m_heightWithChildren;
			private bool m_bVisible = true;
			private bool m_bHasChildren;
			private VirtualizedTreeView.Item m_item;
			private bool m_bExpanded = true;
			private bool m_bIsSelected;
			private readonly  bool m_bIsSelectable = true;
			/// <summary>
			/// Read once from IIsWorkingObject.IsAsyncLoading; while such a node is working,
			/// UpdateChildHeight_ returns without recomputing.
			/// </summary>
			private readonly bool m_isAsyncLoadingTree;
			private bool m_bIsWorking;
		}
	}
}
