/*
 * Draws a scrollable list of events from an event view object and tracks the hovered row. Scroll
 * state lives in m_scrollBar in pixels: row i covers hrz*i up to hrz*(i+1). Wheel, scroll bar,
 * selection and resize all end by setting Value, calling UpdateIndexes_ and repainting.
 * OnSizeChanged must run before rows are hit-tested, because it sets the column widths,
 * m_clientRect and the scroll range. Disposal unsubscribes from the view's events before the view
 * reference and drawing objects are released.
 */
using System;
using System.Runtime.InteropServices;
using Eagle;

namespace GuiClr.Client.Forms
{
  using HeaderRenderer = Base.Helpers.HeaderRenderer;

  internal partial class EventList : global::System.Windows.Forms.Control
  {
    private readonly global::NativeHandles.EventVcRef m_pEventVC;
    private readonly System.Windows.Forms.VScrollBar m_scrollBar;
    /// <summary>
    /// Row area set in OnSizeChanged: x is 2, the top is one pixel below the header, and the width
    /// equals the scroll bar's Left. GetItemIndex_ ignores points outside it.
    /// </summary>
    private global::System.Drawing.Rectangle m_clientRect;
    /// <summary>
    /// Row count. At zero the scroll bar is emptied and hidden, and OnScroll_ does nothing.
    /// </summary>
    private uint m_numItems;
    private uint m_topItem;
    private uint m_bottomItem;
    /// <summary>
    /// Hovered row, or uint.MaxValue for none. A change in this value is the only thing that makes
    /// UpdateHilightedItem_ repaint.
    /// </summary>
    private uint m_hilightIdx;
    private readonly global::System.Drawing.Pen m_hilightPen;
    private readonly global::System.Drawing.SolidBrush m_hilightBrush;
    private global::System.Drawing.Image m_pInfo;
    private global::System.Drawing.Image m_pWarning;
    private global::System.Drawing.Image m_pError;
    private bool m_bShowNvrs;
    private Base.Helpers.HeaderRenderer m_pHeaderRenderer;
    private Base.Helpers.DateTimeFormatter m_pDateTimeFormatter;
    private readonly global::NativeHandles.ClientSystemHandle m_pClientSystemVC;
    private bool m_bSortAscending;
    private bool m_bFollowEvents;
    /// <summary>
    /// Last pointer position in client coordinates, or (-1, -1) after the pointer leaves.
    /// </summary>
    private global::System.Drawing.Point m_mousePoint;

    /// <summary>
    /// Dispose(true) runs this and Dispose(false) runs Finalizer_; both share Destruct_.
    /// </summary>
    private void Destructor_()
    {
      Destruct_();
    }

    private void Finalizer_()
    {
      Destruct_();
    }

    /// <summary>
    /// Read by UpdateScrollBar_. When true and sorting ascending, a view already at the end stays
    /// at the end as rows arrive. When false, the view is only pulled back if it passes the
    /// content's end.
    /// </summary>
    public bool FollowEvents
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return m_bFollowEvents;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        m_bFollowEvents = value;
      }
    }

    protected override void OnSizeChanged(global::System.EventArgs e)
    {
      base.OnSizeChanged(e);
      var headerHeight = HeaderRenderer.s_headerHeight;
      // Column 0 gets the sum of two fixed widths and column 1 gets one. The last column takes
      // what is left of ClientSize.Width after the fixed columns and 2 pixels, e.g. a width of 600
      // with fixed widths summing to 350 leaves 248.
      m_pHeaderRenderer.SetColumnWidth(0, global::Module1.hsc + global::Module1.hrx);
      m_pHeaderRenderer.SetColumnWidth(1, global::Module1.hsh);
      if (m_bShowNvrs)
      {
        m_pHeaderRenderer.SetColumnWidth(2, global::Module1.hsi);
        var clientSize1 = ClientSize;
        m_pHeaderRenderer.SetColumnWidth(3, clientSize1.Width + (-2 - global::Module1.hsi - global::Module1.hsh - global::Module1.hsc - global::Module1.hrx));
      }
      else
      {
        var clientSize2 = ClientSize;
        m_pHeaderRenderer.SetColumnWidth(2, clientSize2.Width + (-2 - global::Module1.hsh - global::Module1.hsc - global::Module1.hrx));
      }

      var clientSize3 = ClientSize;
      // Rows and the scroll bar both start one pixel below the header.
      var index = headerHeight + 1;
      // The scroll bar's right edge ends one pixel inside the client's right edge.
      var scrollBarLeftFromRight = -1 - m_scrollBar.Width;
      var point = new global::System.Drawing.Point(clientSize3.Width + scrollBarLeftFromRight, index);
      m_scrollBar.Location = point;
      var clientSize4 = ClientSize;
      // Reads Top, so Location must be set first. The bar then reaches one pixel above the
      // client's bottom.
      var scrollBarHeightDelta = -1 - m_scrollBar.Top;
      m_scrollBar.Height = clientSize4.Height + scrollBarHeightDelta;
      var clientSize5 = ClientSize;
      // Uses the scroll bar's new Left, so this must follow the move above.
      var rectangle = new global::System.Drawing.Rectangle(2, index, m_scrollBar.Left, clientSize5.Height + (-2 - headerHeight));
      m_clientRect = rectangle;
      // UpdateScrollBar_ takes LargeChange from m_clientRect.Height, so the rectangle has to be
      // set first. The indexes are then rebuilt from the possibly clamped Value.
      UpdateScrollBar_();
      UpdateIndexes_(m_scrollBar.Value);
      Invalidate();
    }

    protected override void OnMouseMove(global::System.Windows.Forms.MouseEventArgs e)
    {
      base.OnMouseMove(e);
      var location = e.Location;
      m_mousePoint = location;
      UpdateHilightedItem_();
    }

    protected override void OnMouseLeave(global::System.EventArgs e)
    {
      base.OnMouseLeave(e);
      // (-1, -1) lies outside m_clientRect, which starts at x 2, so the hover lookup returns
      // uint.MaxValue and clears the highlight.
      var point = new global::System.Drawing.Point(-1, -1);
      m_mousePoint = point;
      UpdateHilightedItem_();
    }

    protected override void OnMouseWheel(global::System.Windows.Forms.MouseEventArgs e)
    {
      base.OnMouseWheel(e);
      var wheelValue = m_scrollBar.Value;
      // Only the sign of Delta counts: each wheel event moves hro pixels up or down, however large
      // Delta is.
      if (e.Delta > 0)
        wheelValue -= global::Module1.hro;
      else
        wheelValue += global::Module1.hro;
      // Clamps to [Minimum, Maximum - LargeChange], with Max applied last so a list shorter than
      // the view settles at Minimum. E.g. Maximum 400, LargeChange 150 and Value 300 plus a step
      // of 40 gives 340, which is clamped to 250.
      var clampedToEnd = global::System.Math.Min(wheelValue, m_scrollBar.Maximum - m_scrollBar.LargeChange);
      var newValue = global::System.Math.Max(clampedToEnd, m_scrollBar.Minimum);
      m_scrollBar.Value = newValue;
      UpdateIndexes_(newValue);
      Invalidate();
    }

    /// <summary>
    /// Treats the arrow, Page Up/Down, Home and End keys as input for this control instead of focus
    /// navigation. A key combined with a modifier doesn't match and returns false, as does every
    /// other key.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected override bool IsInputKey(global::System.Windows.Forms.Keys keyData)
    {
      switch (keyData)
      {
        case global::System.Windows.Forms.Keys.Up:
        case global::System.Windows.Forms.Keys.Down:
        case global::System.Windows.Forms.Keys.Prior:
        case global::System.Windows.Forms.Keys.Next:
        case global::System.Windows.Forms.Keys.Home:
        case global::System.Windows.Forms.Keys.End:
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// Removes the three handlers from the view so it no longer calls into this control. Nulling
    /// the formatter makes a repeated call skip it.
    /// </summary>
    private void Destruct_()
    {
      m_pEventVC.op_MemberSelection().NumEventsChanged -= new VoidHandler(OnNumItemsChanged_);
      m_pEventVC.op_MemberSelection().SelectedEventChanged -= new UInt32Handler(OnSelectedEventChanged_);
      m_pEventVC.op_MemberSelection().ViewedEventsChanged -= new VoidHandler(OnViewedEventsChanged_);
      var dateTimeFormatter = m_pDateTimeFormatter;
      if (dateTimeFormatter != null)
        ((global::System.IDisposable)dateTimeFormatter).Dispose();
      m_pDateTimeFormatter = null;
    }

    private void OnScroll_(object sender, global::System.Windows.Forms.ScrollEventArgs e)
    {
      if (m_numItems == 0U)
        return;
      UpdateIndexes_(e.NewValue);
      // Focus moves here so the navigation keys claimed in IsInputKey reach the list after the
      // scroll bar is used.
      Focus();
      Invalidate();
    }

    /// <summary>
    /// Brings the newly selected row into view, then repaints for the new selection.
    /// </summary>
    private void OnSelectedEventChanged_(uint selectedIdx)
    {
      EnsureVisible_(selectedIdx);
      Invalidate();
    }

    private void OnViewedEventsChanged_()
    {
      Invalidate();
    }

    private void UpdateScrollBar_()
    {
      // Taken before the range changes, so growth of the list can still be recognised as the view
      // having been at the end.
      var wasAtBottom = m_scrollBar.Value + m_scrollBar.LargeChange >= m_scrollBar.Maximum;
      var contentHeight = (int)m_numItems * global::Module1.hrz;
      // With no rows, every range value is zero and the bar is hidden.
      if (m_numItems == 0U)
      {
        m_scrollBar.Minimum = 0;
        m_scrollBar.Maximum = 0;
        m_scrollBar.Value = 0;
        m_scrollBar.LargeChange = 0;
        m_scrollBar.SmallChange = 0;
        if (m_scrollBar.Visible)
          m_scrollBar.Visible = false;
      }
      else
      {
        m_scrollBar.Minimum = 0;
        // The range is in pixels: Maximum is the full content height and LargeChange the visible
        // height, so the highest reachable Value is Maximum - LargeChange.
        m_scrollBar.Maximum = contentHeight;
        m_scrollBar.LargeChange = m_clientRect.Height;
        m_scrollBar.SmallChange = global::Module1.hrz;
        if (!m_scrollBar.Visible)
          m_scrollBar.Visible = true;
        if (m_bFollowEvents)
        {
          if (m_bSortAscending && wasAtBottom)
          {
            // Jumps to the new end, e.g. Maximum 1000 and LargeChange 200 give 800. The Max keeps
            // it at Minimum when the content is shorter than the view.
            var endValue = global::System.Math.Max(m_scrollBar.Maximum - m_scrollBar.LargeChange, m_scrollBar.Minimum);
            m_scrollBar.Value = endValue;
          }
        }
        else if (m_clientRect.Height + m_scrollBar.Value > contentHeight)
        {
          // Not following: if the view would run past the content, pull it back so the last row
          // sits at the bottom. Content 500, view 200 and Value 400 give 300, and content shorter
          // than the view gives 0.
          var endValue = global::System.Math.Max(contentHeight - m_clientRect.Height, 0);
          m_scrollBar.Value = endValue;
        }
      }
      Invalidate();
    }

    /// <summary>
    /// Maps a client point to a row index, with uint.MaxValue meaning no row.
    /// </summary>
    private uint GetItemIndex_(ref global::System.Drawing.Point point)
    {
      if (!m_clientRect.Contains(point))
        return uint.MaxValue;
      // Adds the scroll offset to the point's depth in the row area, e.g. top 21, y 71, Value 60
      // and hrz 20 give (71 - 21 + 60) / 20 = 5.
      var row = (point.Y - m_clientRect.Top + m_scrollBar.Value) / global::Module1.hrz;
      // A row at or past m_numItems becomes -1, which the cast turns into the same uint.MaxValue
      // as a point outside the area.
      var itemIndex = (uint)row >= m_numItems ? -1 : row;
      return (uint)itemIndex;
    }

    /// <summary>
    /// Scrolls the least needed to show the row. Out-of-range indexes, uint.MaxValue included, are
    /// ignored.
    /// </summary>
    private void EnsureVisible_(uint index)
    {
      if (index >= m_numItems)
        return;
      var contentHeight = (int)m_numItems * global::Module1.hrz;
      var rowTop = global::Module1.hrz * (int)index;
      var rowBottom = global::Module1.hrz + rowTop;
      var value = m_scrollBar.Value;
      var viewBottom = m_scrollBar.LargeChange + value;
      var newValue = m_scrollBar.Value;
      // Row below the view: align its bottom with the view's bottom, e.g. hrz 20, LargeChange 100,
      // Value 0 and index 7 give rowBottom 160 and a new Value of 60.
      if (rowBottom > viewBottom)
      {
        newValue = rowBottom - m_scrollBar.LargeChange;
        if (newValue < 0)
          newValue = 0;
      }
      else if (rowTop < value)
      {
        // Row above the view: put it at the top, but not past the content's end and not below
        // zero.
        newValue = rowTop;
        if (m_scrollBar.LargeChange + rowTop > contentHeight)
          newValue = contentHeight - m_scrollBar.LargeChange;
        if (newValue < 0)
          newValue = 0;
      }
      // If Value wouldn't change, return early, which also skips the repaint.
      if (newValue == m_scrollBar.Value)
        return;
      m_scrollBar.Value = newValue;
      UpdateIndexes_(newValue);
      Invalidate();
    }

    private void UpdateHilightedItem_()
    {
      var itemIndex = GetItemIndex_(ref m_mousePoint);
      if (itemIndex == m_hilightIdx)
        return;
      m_hilightIdx = itemIndex;
      Invalidate();
    }

    /// <summary>
    /// Unsubscribes via Destructor_ while the view reference is still held, then releases the base
    /// control and each owned object, the view reference last. Each step sits in the finally of the
    /// one before, so a throw doesn't stop later releases. The false path runs Destruct_ and the
    /// base only.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
      if (b)
      {
        try
        {
          Destructor_();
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
              m_pClientSystemVC.Dispose();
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
                    m_scrollBar.Dispose();
                  }
                  finally
                  {
                    m_pEventVC.Dispose();
                  }
                }
              }
            }
          }
        }
      }
      else
      {
        try
        {
          Finalizer_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}
