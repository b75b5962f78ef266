/*
 * Adds eight resize handles to a map shape, one at each edge midpoint and one at each corner of
 * its bounding rectangle. Dragging a handle runs its handler, which moves only the edges that
 * handle controls and keeps width and height at 20 or more. It then writes the new bounds with
 * SetBoundingRectangle_ and moves every handle back onto the new outline. The handles are shown
 * only while the shape is selected. Any bounds change also re-places them, so they follow moves
 * made elsewhere.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Maps
{
  internal abstract class MapObjectBoundShape : MapObjectShape
  {
    /// <summary>
    /// The base constructor must finish first because Construct_ uses View_. If Construct_ or
    /// setting Selectable throws, abort is still false, so the finally disposes the base before the
    /// exception propagates.
    /// </summary>
    public MapObjectBoundShape(MapView pView)
      : base(pView)
    {
      bool abort = false;
      try
      {
        Construct_();

        Selectable = true;

        // Reached only when nothing above threw, so the finally leaves the object alive.
        abort = true;
      }
      finally
      {
        if (!abort)
        {
          base.Dispose(true);
        }
      }
    }

    /// <summary>
    /// Each handle starts hidden, gets the resize cursor for the direction it moves, and is wired
    /// to its own drag handler before being added as a child. The final UpdateHandleLocations_ call
    /// places them on the starting bounds.
    /// </summary>
    private void Construct_()
    {
      m_pLeftHandle = new MapObjectHandle(View_);
      m_pLeftHandle.Visible = false;
      m_pLeftHandle.Cursor = Cursors.SizeWE;
      m_pLeftHandle.Dragged += new VoidHandler(OnLeftHandleDragged_);

      m_pTopHandle = new MapObjectHandle(View_);
      m_pTopHandle.Visible = false;
      m_pTopHandle.Cursor = Cursors.SizeNS;
      m_pTopHandle.Dragged += new VoidHandler(OnTopHandleDragged_);

      m_pRightHandle = new MapObjectHandle(View_);
      m_pRightHandle.Visible = false;
      m_pRightHandle.Cursor = Cursors.SizeWE;
      m_pRightHandle.Dragged += new VoidHandler(OnRightHandleDragged_);

      m_pBottomHandle = new MapObjectHandle(View_);
      m_pBottomHandle.Visible = false;
      m_pBottomHandle.Cursor = Cursors.SizeNS;
      m_pBottomHandle.Dragged += new VoidHandler(OnBottomHandleDragged_);

      m_pTopLeftHandle = new MapObjectHandle(View_);
      m_pTopLeftHandle.Visible = false;
      m_pTopLeftHandle.Cursor = Cursors.SizeNWSE;
      m_pTopLeftHandle.Dragged += new VoidHandler(OnTopLeftHandleDragged_);

      m_pTopRightHandle = new MapObjectHandle(View_);
      m_pTopRightHandle.Visible = false;
      m_pTopRightHandle.Cursor = Cursors.SizeNESW;
      m_pTopRightHandle.Dragged += new VoidHandler(OnTopRightHandleDragged_);

      m_pBottomLeftHandle = new MapObjectHandle(View_);
      m_pBottomLeftHandle.Visible = false;
      m_pBottomLeftHandle.Cursor = Cursors.SizeNESW;
      m_pBottomLeftHandle.Dragged += new VoidHandler(OnBottomLeftHandleDragged_);

      m_pBottomRightHandle = new MapObjectHandle(View_);
      m_pBottomRightHandle.Visible = false;
      m_pBottomRightHandle.Cursor = Cursors.SizeNWSE;
      m_pBottomRightHandle.Dragged += new VoidHandler(OnBottomRightHandleDragged_);

      AddChild_(m_pLeftHandle);
      AddChild_(m_pTopHandle);
      AddChild_(m_pRightHandle);
      AddChild_(m_pBottomHandle);
      AddChild_(m_pTopLeftHandle);
      AddChild_(m_pTopRightHandle);
      AddChild_(m_pBottomLeftHandle);
      AddChild_(m_pBottomRightHandle);

      UpdateHandleLocations_();
    }

    /// <summary>
    /// One chained assignment shows all eight handles while the shape is selected and hides them
    /// otherwise. The base call then repaints the view.
    /// </summary>
    protected override void OnSelectedChanged_()
    {
      m_pLeftHandle.Visible       =
      m_pTopHandle.Visible        =
      m_pRightHandle.Visible      =
      m_pBottomHandle.Visible     =
      m_pTopLeftHandle.Visible    =
      m_pTopRightHandle.Visible   =
      m_pBottomLeftHandle.Visible =
      m_pBottomRightHandle.Visible= Selected;

      base.OnSelectedChanged_();
    }

    /// <summary>
    /// Keeps the handles on the outline whenever the bounds change, including changes not started
    /// by a handle drag.
    /// </summary>
    protected override void OnBoundingRectangleChanged_(ref Rectangle oldBounds,
                                                        ref Rectangle newBounds)
    {
      base.OnBoundingRectangleChanged_(ref oldBounds, ref newBounds);

      UpdateHandleLocations_();
    }

    #region Handle Handling

    /// <summary>
    /// The right edge stays fixed. For bounds X=100 and Width=50 (right 150), a handle dragged to
    /// Left 140 gives X=min(140,130)=130 and Width 20. A handle dragged to 80 gives X=80 and Width
    /// 70. Width is computed after X changes, so it always spans to the old right edge.
    /// </summary>
    private void OnLeftHandleDragged_()
    {
      Rectangle       r = BoundingRectangle;
      int             right;

      right       = r.Right;
      r.X         = Math.Min(m_pLeftHandle.Left, right - 20);
      r.Width     = right - r.Left;

      // Re-placing the handles snaps the dragged one back onto the edge when the 20-unit minimum
      // stopped the edge short of where it was dropped.
      SetBoundingRectangle_(ref r);
      UpdateHandleLocations_();
    }

    private void OnTopHandleDragged_()
    {
      Rectangle       r = BoundingRectangle;
      int             bottom;

      bottom      = r.Bottom;
      r.Y         = Math.Min(m_pTopHandle.Top, bottom - 20);
      r.Height    = bottom - r.Top;

      SetBoundingRectangle_(ref r);
      UpdateHandleLocations_();
    }

    /// <summary>
    /// The left edge stays fixed. With X=100 and a handle at Left 110, Width becomes max(10,20)=20.
    /// </summary>
    private void OnRightHandleDragged_()
    {
      Rectangle       r = BoundingRectangle;

      r.Width     = Math.Max(m_pRightHandle.Left - r.Left, 20);

      SetBoundingRectangle_(ref r);
      UpdateHandleLocations_();
    }

    private void OnBottomHandleDragged_()
    {
      Rectangle       r = BoundingRectangle;

      r.Height    = Math.Max(m_pBottomHandle.Top - r.Top, 20);

      SetBoundingRectangle_(ref r);
      UpdateHandleLocations_();
    }

    /// <summary>
    /// Combines the left and top rules: the right and bottom edges stay fixed while X and Y are
    /// each clamped to at least 20 before them.
    /// </summary>
    private void OnTopLeftHandleDragged_()
    {
      Rectangle       r = BoundingRectangle;
      int             right, bottom;

      right       = r.Right;
      bottom      = r.Bottom;

      r.X         = Math.Min(m_pTopLeftHandle.Left, right - 20);
      r.Y         = Math.Min(m_pTopLeftHandle.Top, bottom - 20);
      r.Width     = right - r.Left;
      r.Height    = bottom - r.Top;

      SetBoundingRectangle_(ref r);
      UpdateHandleLocations_();
    }

    /// <summary>
    /// The top follows the left-anchored rule of the top handle, and the width follows the rule of
    /// the right handle. So only the bottom and left edges stay put.
    /// </summary>
    private void OnTopRightHandleDragged_()
    {
      Rectangle       r = BoundingRectangle;
      int             bottom;

      bottom      = r.Bottom;
      r.Y         = Math.Min(m_pTopRightHandle.Top, bottom - 20);
      r.Height    = bottom - r.Top;
      r.Width     = Math.Max(m_pTopRightHandle.Left - r.Left, 20);

      SetBoundingRectangle_(ref r);
      UpdateHandleLocations_();
    }

    private void OnBottomLeftHandleDragged_()
    {
      Rectangle       r = BoundingRectangle;
      int             right;

      right       = r.Right;
      r.X         = Math.Min(m_pBottomLeftHandle.Left, right - 20);
      r.Width     = right - r.Left;
      r.Height    = Math.Max(m_pBottomLeftHandle.Top - r.Top, 20);

      SetBoundingRectangle_(ref r);
      UpdateHandleLocations_();
    }

    private void OnBottomRightHandleDragged_()
    {
      Rectangle       r = BoundingRectangle;

      r.Width     = Math.Max(m_pBottomRightHandle.Left - r.Left, 20);
      r.Height    = Math.Max(m_pBottomRightHandle.Top - r.Top, 20);

      SetBoundingRectangle_(ref r);
      UpdateHandleLocations_();
    }

    /// <summary>
    /// Integer division places the midpoint handles. For X=100, Y=50, Width=51, Height=30,
    /// halfWidth is 25 and node is 125, so the left handle sits at (100,65), the top one at
    /// (125,50) and the right one at (151,65).
    /// </summary>
    private void UpdateHandleLocations_()
    {
      int           haftWidth;
      int           node;
      int           halfHeight;
      Point         left_middle,
                    middle_top,
                    right_middle,
                    middle_bottom,
                    left_top,
                    right_top,
                    left_bottom,
                    right_bottom;
      Rectangle     r = BoundingRectangle;

      haftWidth   = r.Width  / 2;
      node        = r.Left   + haftWidth;

      halfHeight  = r.Height / 2;

      left_middle = new Point(r.Left, r.Top + halfHeight);
      middle_top  = new Point(node,   r.Top);
      right_middle= new Point(r.Right,      r.Top + halfHeight);
      middle_bottom= new Point(node,r.Bottom);
      left_top    = new Point(r.Left,        r.Top);
      right_top   = new Point(r.Right,       r.Top);
      left_bottom = new Point(r.Left,        r.Bottom);
      right_bottom= new Point(r.Right,       r.Bottom);

      m_pLeftHandle.Location        = left_middle;
      m_pTopHandle.Location         = middle_top;
      m_pRightHandle.Location       = right_middle;
      m_pBottomHandle.Location      = middle_bottom;
      m_pTopLeftHandle.Location     = left_top;
      m_pTopRightHandle.Location    = right_top;
      m_pBottomLeftHandle.Location  = left_bottom;
      m_pBottomRightHandle.Location = right_bottom;
    }

    /// <summary>
    /// These handles are children of this shape, created in Construct_. They are never null after
    /// construction succeeds.
    /// </summary>
    private MapObjectHandle m_pLeftHandle, 
                            m_pTopHandle, 
                            m_pRightHandle, 
                            m_pBottomHandle,
                            m_pTopLeftHandle, 
                            m_pTopRightHandle, 
                            m_pBottomLeftHandle, 
                            m_pBottomRightHandle;

    #endregion

    #region IDisposable Members

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        base.Dispose(true);
      }
      else
      {
        base.Dispose(false);
      }
    }

    #endregion
  }
}
