/*
 * Gives a map shape eight resize handles around its bounding rectangle. The constructor creates
 * the handles hidden, wires each Dragged event, adds them as children and places them. Selection
 * shows or hides all eight together. Dragging a handle rebuilds the rectangle with the opposite
 * edges held still and each side kept at least 20 units. The handlers then reposition the handles
 * and rebuild the label text. Bounds changes that arrive through OnBoundingRectangleChanged_ also
 * move the handles.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Input;

namespace GuiClr.Maps
{
	public abstract class MapObjectBoundShape : MapObjectShape
	{
		#region Construction
		public MapObjectBoundShape(MapView pView)
      : base(pView)
		{
			try
			{
				Construct_();
				Selectable = true;
			}
			catch
			{
				// If handle creation throws, the base class disposes what it has already built
				// before the exception is rethrown, so a half-built shape does not keep its
				// resources.
				base.Dispose(true);
				throw;
			}
		}
		#endregion

		#region Disposal
		/// <summary>
		/// Both branches run the same teardown, and the finally block makes sure base disposal
		/// still happens if that teardown throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool bDisposing)
		{
			try
			{
				if (bDisposing)
				{
					Destruct_();
				}
				else
				{
					Destruct_();
				}
			}
			finally
			{
				base.Dispose(bDisposing);
			}
		}
		#endregion

		#region Event handlers
		protected override void OnSelectedChanged_()
		{
			// The handles are created hidden, so showing them here is the only way they appear;
			// they track Selected exactly.
			m_pLeftHandle.Visible = Selected;
			m_pTopHandle.Visible = Selected;
			m_pRightHandle.Visible = Selected;
			m_pBottomHandle.Visible = Selected;
			m_pTopLeftHandle.Visible = Selected;
			m_pTopRightHandle.Visible = Selected;
			m_pBottomLeftHandle.Visible = Selected;
			m_pBottomRightHandle.Visible = Selected;

			base.OnSelectedChanged_();
		}

		protected override void OnBoundingRectangleChanged_(ref System.Drawing.Rectangle oldBounds, ref System.Drawing.Rectangle newBounds)
		{
			// The base handler runs first, so the handles are placed against the rectangle it has
			// just recorded.
			base.OnBoundingRectangleChanged_(ref oldBounds, ref newBounds);
			UpdateHandleLocations_();
		}
		#endregion

		#region Data
		private MapObjectHandle m_pLeftHandle;
		private MapObjectHandle m_pTopHandle;
		private MapObjectHandle m_pRightHandle;
		private MapObjectHandle m_pBottomHandle;
		private MapObjectHandle m_pTopLeftHandle;
		private MapObjectHandle m_pTopRightHandle;
		private MapObjectHandle m_pBottomLeftHandle;
		private MapObjectHandle m_pBottomRightHandle;
		#endregion

		#region Implementation
		private void Construct_()
		{
			// Each edge handle gets a one-axis resize cursor and each corner a diagonal one,
			// matching the axes its drag handler changes.
			m_pLeftHandle = new MapObjectHandle(View_) { Visible = false, Cursor = Cursors.SizeWE };
			m_pLeftHandle.Dragged += OnLeftHandleDragged_;
			m_pTopHandle = new MapObjectHandle(View_) { Visible = false, Cursor = Cursors.SizeNS };
			m_pTopHandle.Dragged += OnTopHandleDragged_;
			m_pRightHandle = new MapObjectHandle(View_) { Visible = false, Cursor = Cursors.SizeWE };
			m_pRightHandle.Dragged += OnRightHandleDragged_;
			m_pBottomHandle = new MapObjectHandle(View_) { Visible = false, Cursor = Cursors.SizeNS };
			m_pBottomHandle.Dragged += OnBottomHandleDragged_;
			m_pTopLeftHandle = new MapObjectHandle(View_) { Visible = false, Cursor = Cursors.SizeNWSE };
			m_pTopLeftHandle.Dragged += OnTopLeftHandleDragged_;
			m_pTopRightHandle = new MapObjectHandle(View_) { Visible = false, Cursor = Cursors.SizeNESW };
			m_pTopRightHandle.Dragged += OnTopRightHandleDragged_;
			m_pBottomLeftHandle = new MapObjectHandle(View_) { Visible = false, Cursor = Cursors.SizeNESW };
			m_pBottomLeftHandle.Dragged += OnBottomLeftHandleDragged_;
			m_pBottomRightHandle = new MapObjectHandle(View_) { Visible = false, Cursor = Cursors.SizeNWSE };
			m_pBottomRightHandle.Dragged += OnBottomRightHandleDragged_;

			// The handles are added as children so they belong to this shape; the order of these
			// calls is the same as the order of creation.
			AddChild_(m_pLeftHandle);
			AddChild_(m_pTopHandle);
			AddChild_(m_pRightHandle);
			AddChild_(m_pBottomHandle);
			AddChild_(m_pTopLeftHandle);
			AddChild_(m_pTopRightHandle);
			AddChild_(m_pBottomLeftHandle);
			AddChild_(m_pBottomRightHandle);

			// The handles are placed against the current bounds straight away, so they are in
			// position before their first selection.
			UpdateHandleLocations_();
		}

		private void Destruct_()
		{
		}

		private void OnLeftHandleDragged_()
		{
			System.Drawing.Rectangle r = BoundingRectangle;

			// The right edge is saved before X changes, so the width is measured back to the same
			// edge. For X=100, Width=50 (Right=150) and a handle at 140: X=min(140,130)=130 and
			// Width=20.
			int nRight = r.Right;
			r.X = Math.Min(m_pLeftHandle.Left, nRight - 20);
			r.Width = nRight - r.Left;

			SetBoundingRectangle_(ref r);
			UpdateHandleLocations_();
			UpdateFonts_();
		}

		private void OnTopHandleDragged_()
		{
			System.Drawing.Rectangle r = BoundingRectangle;

			int nBottom = r.Bottom;
			// This follows the left-edge rule on the vertical axis: Y is capped at Bottom-20 and
			// the height is recomputed so that Bottom stays where it was.
			r.Y = Math.Min(m_pTopHandle.Top, nBottom - 20);
			r.Height = nBottom - r.Top;

			SetBoundingRectangle_(ref r);
			UpdateHandleLocations_();
			UpdateFonts_();
		}

		private void OnRightHandleDragged_()
		{
			System.Drawing.Rectangle r = BoundingRectangle;

			// Only the width changes, and the left edge is the anchor. For Left=100 and a handle
			// at 110: max(10,20) gives Width=20, so the handle cannot pull the right edge past the
			// minimum.
			r.Width = Math.Max(m_pRightHandle.Left - r.Left, 20);

			SetBoundingRectangle_(ref r);
			UpdateHandleLocations_();
			UpdateFonts_();
		}

		private void OnBottomHandleDragged_()
		{
			System.Drawing.Rectangle r = BoundingRectangle;

			r.Height = Math.Max(m_pBottomHandle.Top - r.Top, 20);

			SetBoundingRectangle_(ref r);
			UpdateHandleLocations_();
			UpdateFonts_();
		}

		private void OnTopLeftHandleDragged_()
		{
			System.Drawing.Rectangle r = BoundingRectangle;

			int nRight = r.Right;
			int nBottom = r.Bottom;
			// Both near edges move and both far edges, saved first, stay fixed. Each axis uses the
			// same capping as the single-edge handlers.
			r.X = Math.Min(m_pTopLeftHandle.Left, nRight - 20);
			r.Y = Math.Min(m_pTopLeftHandle.Top, nBottom - 20);
			r.Width = nRight - r.Left;
			r.Height = nBottom - r.Top;

			SetBoundingRectangle_(ref r);
			UpdateHandleLocations_();
			UpdateFonts_();
		}

		private void OnTopRightHandleDragged_()
		{
			System.Drawing.Rectangle r = BoundingRectangle;

			int nBottom = r.Bottom;
			// The top edge follows the top-handle rule against the saved bottom, and the width
			// follows the right-handle rule from the left edge.
			r.Y = Math.Min(m_pTopRightHandle.Top, nBottom - 20);
			r.Height = nBottom - r.Top;
			r.Width = Math.Max(m_pTopRightHandle.Left - r.Left, 20);

			SetBoundingRectangle_(ref r);
			UpdateHandleLocations_();
			UpdateFonts_();
		}

		private void OnBottomLeftHandleDragged_()
		{
			System.Drawing.Rectangle r = BoundingRectangle;

			int nRight = r.Right;
			// The left edge follows the left-handle rule against the saved right, and the height
			// follows the bottom-handle rule from the top edge.
			r.X = Math.Min(m_pBottomLeftHandle.Left, nRight - 20);
			r.Width = nRight - r.Left;
			r.Height = Math.Max(m_pBottomLeftHandle.Top - r.Top, 20);

			SetBoundingRectangle_(ref r);
			UpdateHandleLocations_();
			UpdateFonts_();
		}

		private void OnBottomRightHandleDragged_()
		{
			System.Drawing.Rectangle r = BoundingRectangle;

			// Neither edge that moves here touches the anchor, so the width and height are each
			// set directly with the 20-unit floor.
			r.Width = Math.Max(m_pBottomRightHandle.Left - r.Left, 20);
			r.Height = Math.Max(m_pBottomRightHandle.Top - r.Top, 20);

			SetBoundingRectangle_(ref r);
			UpdateHandleLocations_();
			UpdateFonts_();
		}

		private void UpdateHandleLocations_()
		{
			System.Drawing.Rectangle r = BoundingRectangle;

			// Integer division rounds down, so the midpoints lean toward the top and left. For
			// Left=100, Width=51, Top=200, Height=30, the centre is (125,215).
			int nHalfWidth = r.Width / 2;
			int nHalfHeight = r.Height / 2;

			System.Drawing.Point pt = new System.Drawing.Point(r.Left + nHalfWidth, r.Top + nHalfHeight);
			// Edge handles sit at the middle of their side and corner handles at the corners, all
			// in the rectangle's coordinate space.
			m_pLeftHandle.Location = new System.Drawing.Point(r.Left, pt.Y);
			m_pTopHandle.Location = new System.Drawing.Point(pt.X, r.Top);
			m_pRightHandle.Location = new System.Drawing.Point(r.Right, pt.Y);
			m_pBottomHandle.Location = new System.Drawing.Point(pt.X, r.Bottom);
			m_pTopLeftHandle.Location = new System.Drawing.Point(r.Left, r.Top);
			m_pTopRightHandle.Location = new System.Drawing.Point(r.Right, r.Top);
			m_pBottomLeftHandle.Location = new System.Drawing.Point(r.Left, r.Bottom);
			m_pBottomRightHandle.Location = new System.Drawing.Point(r.Right, r.Bottom);
		}
		#endregion
	};
}
