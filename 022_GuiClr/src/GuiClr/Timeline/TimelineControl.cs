/*
 * Draws a zoomable timeline as a WinForms control: a major and a minor tick band across the top, a
 * stack of per-device rows in a data region below them, a vertical scroll bar for the rows and a
 * horizontal time scroll bar along the bottom. DoLayout_ computes the region rectangles from the
 * client size and the label column width, then LayoutRows_ stacks the rows inside the data region.
 * OnPaint draws layers in a fixed back-to-front order, ending with the selection shading and the
 * marker. A time selection is also shown by two gripper windows owned by the parent form, which
 * PositionSelectionGrippers_ moves in screen coordinates whenever the control, the parent form or
 * the system time changes. Dispose calls Destruct_ to detach every event subscription and free
 * fonts, cursors and rows, then releases the view controls, the native state and the GDI brushes
 * and pens.
 */
#pragma warning disable 105
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
// ClientUtiltiies - Eagle::SysTime
using Eagle;
using NativeHandles;
using GuiClr;
using GuiClr.App;
using GuiClr.Base.Controls;
using GuiClr.Client.ViewControls;

#pragma warning restore 105

namespace GuiClr.Timeline
{
  /// <summary>
  /// Summary description for TimelineControl.
  /// </summary>
  public class TimelineControl :
    MinMaxSizeNotifyControl
  {
    #region Types

    /// <summary>
    /// Records which drag gesture the mouse is performing, such as panning, scrubbing, moving a
    /// bookmark edge or body, or moving a selection end; the current value is kept in m_mouseMode.
    /// </summary>
    private enum MouseMode_t
    {
      none,
      panning,
      scrubbing,
      bookmarkLeftGrip,
      bookmarkRightGrip,
      bookmarkBody,
      selectionStart,
      selectionEnd
    }
    #endregion

    #region Event Handlers

    /// <summary>
    /// Stores the new vertical row offset only as a request in m_dataOffsetRequest and does not
    /// change m_dataOffset, which is what LayoutRows_ actually uses. A negative value such as -3 is
    /// clamped to 0, but the upper bound is not checked here.
    /// </summary>
    private void OnDataScroll_( object sender, ScrollEventArgs e )
    {
      // Save header point
      int newOffset = e.NewValue;
      m_dataOffsetRequest = newOffset;

      if ( newOffset < 0 )
      {
        m_dataOffsetRequest = 0;
      }
    }

    /// <summary>
    /// Pressing the time scroll bar takes keyboard focus, calls LockInPlace_ and then switches the
    /// bar into drag mode, which refreshes it through UpdateTimeScrollBar_.
    /// </summary>
    private void OnScrollBarMouseDown_( object sender, MouseEventArgs e )
    {
      Focus();
      LockInPlace_();
      DisableGoogleEarth();
      SetTimeScrollBarMode_( TimeScrollBarMode_t.drag );
    }

    private void OnScrollBarMouseUp_( object sender, MouseEventArgs e )
    {
    }

    /// <summary>
    /// m_bMousePresent is true from MouseEnter until MouseLeave.
    /// </summary>
    private void OnMouseEnter_( object sender, EventArgs e )
    {
      m_bMousePresent = true;
    }

    private void OnMouseLeave_( object sender, EventArgs e )
    {
      m_bMousePresent = false;
    }

    private void OnMouseHover_( object sender, EventArgs e )
    {
    }

    private void OnAddBookmark_(
      object sender,
      EventArgs e
      )
    {
      AddBookmark();
    }

    private void OnCenterOnMarker_(
      object sender,
      EventArgs e
      )
    {
      CenterOnMarker();
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Reads the marker time from the native state and asks for it to become the target centre
    /// time; the pointer is used directly, so this method must be unsafe.
    /// </summary>
    public unsafe void CenterOnMarker()
    {
      EnableGoogleEarth();
      SetTargetCenterTime( GetMarkerTime() );
    }
    #endregion

    #region Events

    /// <summary>
    /// The add and remove accessors are marked Synchronized, so each runs under a lock on this
    /// instance. Without it, two threads doing the Delegate.Combine or Delegate.Remove
    /// read-modify-write at the same time could lose a handler.
    /// </summary>
    public event DoubleHandler ZoomLevelChanged
    {
      [
        MethodImpl(MethodImplOptions.Synchronized)
      ]
      add
      {
        m_pZoomLevelChangedDelegate = ( DoubleHandler )
          Delegate.Combine( m_pZoomLevelChangedDelegate, value );
      }

      [
        MethodImpl(MethodImplOptions.Synchronized)
      ]
      remove
      {
        m_pZoomLevelChangedDelegate = ( DoubleHandler )
          Delegate.Remove( m_pZoomLevelChangedDelegate, value );
      }
    }

    /// <summary>
    /// Copies the delegate field to a local before the null test, so a handler removed on another
    /// thread between the test and the call cannot lead to invoking null.
    /// </summary>
    protected void raise_ZoomLevelChanged( Double value0 )
    {
      DoubleHandler value = m_pZoomLevelChangedDelegate;
      if ( value != null )
      {
	      value(
          value0
	      );
      }
    }

    /// <summary>
    /// Uses the same synchronized accessor pattern as ZoomLevelChanged, with its own backing
    /// delegate field.
    /// </summary>
    public event DoubleHandler TargetZoomLevelChanged
    {
      [
        MethodImpl(MethodImplOptions.Synchronized)
      ]
      add
      {
        m_pTargetZoomLevelChangedDelegate = ( DoubleHandler )
          Delegate.Combine( m_pTargetZoomLevelChangedDelegate, value );
      }

      [
        MethodImpl(MethodImplOptions.Synchronized)
      ]
      remove
      {
        m_pTargetZoomLevelChangedDelegate = ( DoubleHandler )
          Delegate.Remove( m_pTargetZoomLevelChangedDelegate, value );
      }
    }

    /// <summary>
    /// Copies to a local before invoking, as raise_ZoomLevelChanged does.
    /// </summary>
    protected void raise_TargetZoomLevelChanged( Double value0 )
    {
      DoubleHandler value = m_pTargetZoomLevelChangedDelegate;
      if ( value != null )
      {
	      value(
          value0
	      );
      }
    }

    /// <summary>
    /// True as soon as the row list holds at least one row; each row stands for one device.
    /// </summary>
    public Boolean HasDevices
    {
      get { return m_pRowList.Count > 0; }
    }

    /// <summary>
    /// Backed by m_pHasDevicesChangedDelegate and synchronized in the same way as the zoom events.
    /// </summary>
    public event BoolHandler HasDevicesChanged
    {
      [
        MethodImpl(MethodImplOptions.Synchronized)
      ]
      add
      {
        m_pHasDevicesChangedDelegate = ( BoolHandler )
          Delegate.Combine( m_pHasDevicesChangedDelegate, value );
      }

      [
        MethodImpl(MethodImplOptions.Synchronized)
      ]
      remove
      {
        m_pHasDevicesChangedDelegate = ( BoolHandler )
          Delegate.Remove( m_pHasDevicesChangedDelegate, value );
      }
    }

    protected unsafe void raise_HasDevicesChanged( Boolean value0 )
    {
      BoolHandler value = m_pHasDevicesChangedDelegate;
      if ( value != null )
      {
	      value(
          value0
	      );
      }
    }
    #endregion

    #region Accessors

    /// <summary>
    /// Casts the pointer to the native implementation object to a SysTime pointer, so the marker
    /// time is read from the start of that native object. The pointer should not be used after
    /// Dispose has disposed m_pNativeImpl.
    /// </summary>
    public unsafe SysTime *GetMarkerTime()
    {
      return ( SysTime* )NativeImpl;
    }

    /// <summary>
    /// Acts only when the width really changes. Rows receive the full origin offset, not the raw
    /// width; for example, a width of 100 with 4 pixels of padding and a 12-pixel colour label
    /// gives rows 116. A full relayout follows.
    /// </summary>
    public int LabelWidth
    {
      set
      {
        if ( m_labelWidth != value )
        {
          m_labelWidth = value;
          // The same sum is repeated in DoLayout_, so the rows and the tick regions line up on the
          // same x origin.
          int originOffset = value + TimelineRow.GetLabelPadding() + TimelineRow.GetColourLabelSize().Width;
          for ( int i = 0; i < m_pRowList.Count; ++i )
          {
            m_pRowList[i].LabelWidth = originOffset;
          }
          OnResize_();
        }
      }
    }

    public Boolean ZoomToDataBounds
    {
      set { m_bZoomToDataBounds = value; }
    }

    public Boolean FollowCurrentTime
    {
      set { m_bFollowCurrentTime = value; }
    }

    public int GetDataHeight()
    {
      return s_dataHeight;
    }

    public int GetDataOffset()
    {
      return m_dataOffset;
    }

    public int GetMajorHeight()
    {
      return s_majorHeight;
    }

    public int GetMinorHeight()
    {
      return s_minorHeight;
    }

    /// <summary>
    /// Forwards to the handler that also serves the playback stream group's EnsureTimeVisible
    /// event, so both routes behave the same.
    /// </summary>
    public void EnsureVisible( ref DateTime sysTime )
    {
      OnEnsureTimeVisible_( ref sysTime );
    }
    #endregion

    #region Overrides

    /// <summary>
    /// Left empty so the default background erase is skipped; DrawBackground_ in OnPaint is the
    /// only code that paints the background.
    /// </summary>
    protected override void OnPaintBackground( PaintEventArgs e )
    {
    }

    /// <summary>
    /// Each layer paints over the ones before it. Rows go on the background, the selection shading
    /// covers rows, bookmarks and markers, and the marker is drawn last so it always stays on top.
    /// </summary>
    protected override void OnPaint( PaintEventArgs e )
    {
      base.OnPaint( e );

      Graphics pGraphics = e.Graphics;
      DrawBackground_( pGraphics );
      DrawRows_( pGraphics );
      DrawTimeRegion_( pGraphics );
      DrawShadowTime_( pGraphics );
      DrawBookmarks_( pGraphics );
      DrawMarkers_( pGraphics );
      DrawSelection_( pGraphics );
      DrawMarker_( pGraphics );
    }

    protected override void OnResize( EventArgs e )
    {
      base.OnResize( e );
      
      OnResize_();
    }

    /// <summary>
    /// The grippers are separate windows, so showing or hiding this control must also show, hide or
    /// move them.
    /// </summary>
    protected override void OnVisibleChanged( EventArgs e )
    {
      base.OnVisibleChanged( e );
      
      PositionSelectionGrippers_();
    }
    #endregion

    #region Construction

    /// <summary>
    /// Detaches every handler this control registered on view controls, singletons and the parent
    /// form, then frees fonts, image attributes, grippers, rows and cursors. Fields are set to null
    /// after disposal so the Dispose calls that follow do not reach them again.
    /// </summary>
    private void Destruct_()
    {
      m_pPlaybackStreamGroupVC.PlayPauseChanged -=
        OnPlayPauseChanged_;
      m_pPlaybackStreamGroupVC.EnsureTimeVisible -=
        OnEnsureTimeVisible_;
      m_pPlaybackStreamGroupVC.CurrentTimeChanged -=
        OnCurrentTimeChanged_;

      m_pSitesVC.SiteChanged -=
        OnSiteChanged_;

      if ( m_pFont != null )
      {
        m_pFont.Dispose();
      }
      m_pFont = null;
      if ( m_pBookmarkFont != null )
      {
        m_pBookmarkFont.Dispose();
      }
      m_pBookmarkFont = null;

      if ( m_transparentAttrs != null )
      {
        m_transparentAttrs.Dispose();
      }
      m_transparentAttrs = null;
      if ( m_fullColourAttrs != null )
      {
        m_fullColourAttrs.Dispose();
      }
      m_fullColourAttrs = null;
      if ( m_selectedAttrs != null )
      {
        m_selectedAttrs.Dispose();
      }
      m_selectedAttrs = null;

      if ( m_pLeftSelectionGripper != null )
      {
        m_pLeftSelectionGripper.Dispose();
      }
      m_pLeftSelectionGripper = null;
      if ( m_pRightSelectionGripper != null )
      {
        m_pRightSelectionGripper.Dispose();
      }
      m_pRightSelectionGripper = null;

      // The server-list handle comes from ClientSystemVC.get_Instance through a ref argument, and
      // the finally block disposes it even if one of the unsubscribes throws.
      ViewControlHandle pServerList = null;
      ClientSystemVC.get_Instance( ref pServerList );
      try
      {
        pServerList.NewServerList -=
          OnNewServerList_;

        GuiManager.Instance.SelectionManager.SelectionChanged -=
          OnSelectionChanged_;

        ActivePanelTracker.Instance.PlaybackDeviceActiveChanged -=
          new DeviceChangeHandler( OnPlaybackDeviceChanged_ );

        GuiManager.Instance.RemoveMouseWheelHandler( this );

        m_pTimer.Stop();
        StateManager.DefaultDeviceTreeViewChanged -=
          OnDeviceTreeViewChanged_;

        m_pStateMgr.SystemTimeChanged -=
          OnSystemTimeChanged_;
        m_pUserRightsVC.LoggingIn -=
          OnLoggingIn_;

        m_pVC.BoundsChanged -=
          OnBoundsChanged_;

        m_pVC.ServerPreHistoryChanged -=
          OnServerPreHistoryChanged_;

        m_pVC.NewTimelineDataGraphicsBuffer -=
          OnNewTimelineDataGraphicsBuffer_;

        m_pVC.DataChanged -=
          OnDataChanged_;

        m_pVC.SelectionChanged -=
          OnSelectionChanged_;

        m_pVC.HighlightChanged -=
          OnHighlightChanged_;

        m_pVC.MarkersChanged -=
          OnMarkersChanged_;

        m_pVC.Clear();

        // The parent form is subscribed only once PositionSelectionGrippers_ has captured it, so
        // it may still be null here.
        if ( m_pParentForm != null )
        {
          m_pParentForm.LocationChanged -=
            OnParentLocationChanged_;
          m_pParentForm.SizeChanged -=
            OnParentSizeChanged_;
        }

        // Each row is disposed before the list reference is dropped; null entries are skipped.
        foreach ( TimelineRow row in m_pRowList )
        {
          if ( row != null )
          {
            row.Dispose();
          }
        }
        m_pRowList = null;

        // The native cursor handles are read and destroyed before DisposeCursor runs, because
        // DisposeCursor sets the fields to null and the handles could no longer be read after
        // that.
        IntPtr hPanCursor = m_panCursor.Handle;
        DestroyCursor( hPanCursor );
        IntPtr hPanGrabCursor = m_panGrabCursor.Handle;
        DestroyCursor( hPanGrabCursor );

        DisposeCursor( ref m_panCursor );
        DisposeCursor( ref m_panGrabCursor );
      }
      finally
      {
        pServerList.Dispose();
      }
    }

    /// <summary>
    /// On the disposing path Destruct_ runs inside try, so the base control, the native state, the
    /// view controls and all GDI brushes and pens are still released if Destruct_ throws. When
    /// disposing is false, only the base class is called and no managed object is touched.
    /// </summary>
    protected override void Dispose( Boolean disposing )
    {
      if ( disposing )
      {
        try
        {
          Destruct_();
        }
        finally
        {
          base.Dispose( true );

          m_pNativeImpl.Dispose();
          m_pSitesVC.Dispose();
          m_pBookmarkVC.Dispose();
          m_pVC.Dispose();

          m_selectionBodyBrush.Dispose();
          m_selectionEdgeBrush.Dispose();
          m_selectionEdgePen.Dispose();
          m_debugPen.Dispose();
          m_markerPen.Dispose();
          m_shortTickPen.Dispose();
          m_tallTickPen.Dispose();
          m_markerBrush.Dispose();
          m_textBrush.Dispose();
          m_dataShadowBrush.Dispose();
          m_shadowBrush.Dispose();
          m_weekendBrush.Dispose();
          m_minorBgBrush.Dispose();
          m_majorBgBrush.Dispose();
        }
      }
      else
      {
        base.Dispose( false );
      }
    }

    /// <summary>
    /// Disposes the cursor if there is one and clears the caller's field through the ref parameter,
    /// so a second call does nothing.
    /// </summary>
    private static void DisposeCursor( ref System.Windows.Forms.Cursor cursor )
    {
      if ( cursor != null )
      {
        cursor.Dispose();
      }
      cursor = null;
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// The data scroll bar is updated first because its visibility sets the usable width. The rest
    /// is a vertical stack at the origin offset: the major band at y 0, the minor band under it,
    /// and the data region filling what is left above the time scroll bar. For example, a client
    /// height of 300 with a 17-pixel time bar and bands of 18 and 36 gives a data height of 229;
    /// the height is never allowed below 1.
    /// </summary>
    private void DoLayout_()
    {
      // Save new values and update scroll bar if we need to
      UpdateDataScrollBar_();

      // Each pair of scroll buttons starts at m_labelWidth, with the right button placed one
      // buttonWidth further along.
      const int buttonWidth = 17;

      int originOffset = m_labelWidth + TimelineRow.GetLabelPadding() + TimelineRow.GetColourLabelSize().Width;

      int scrollBarWidth = m_pDataScrollBar.Visible ? m_pDataScrollBar.Width : 0;
      int offsetScrollBarWidth = ClientSize.Width - scrollBarWidth;
      int dataBarHeight = m_pTimeScrollBar.Height;

      // The time scroll bar runs along the bottom from the origin offset to the left edge of the
      // vertical scroll bar, or to the right edge of the control when that bar is hidden.
      m_pTimeScrollBar.Location = new Point( originOffset, ClientSize.Height - dataBarHeight );
      m_pTimeScrollBar.ClientSize = new Size(
        offsetScrollBarWidth - m_pTimeScrollBar.Location.X,
        dataBarHeight
      );

      // Layout timeline regions
      m_majorRegion.Location = new Point( originOffset, 0 );
      m_majorRegion.Size = new Size( offsetScrollBarWidth - m_majorRegion.X, s_majorHeight );
      m_minorRegion.Location = new Point( originOffset, m_majorRegion.Y + m_majorRegion.Height );
      m_minorRegion.Size = new Size( offsetScrollBarWidth - m_minorRegion.X, s_minorHeight );

      m_dataRegion.Location = new Point( originOffset, m_minorRegion.Y + m_minorRegion.Height );
      int dataHeight = ( ClientSize.Height - m_pTimeScrollBar.Height - s_majorHeight - s_minorHeight );
      int minimumDataHeight = dataHeight >= 1 ? dataHeight : 1;
      // The width is clamped at 0 for when the label column is wider than the control.
      m_dataRegion.Size = new Size( Math.Max( offsetScrollBarWidth - m_dataRegion.X, 0 ), minimumDataHeight );

      // Layout scroll buttons
      m_pMajorLeftButton.Height = m_majorRegion.Height;
      m_pMajorRightButton.Height = m_majorRegion.Height;
      m_pMinorLeftButton.Height = m_minorRegion.Height;
      m_pMinorRightButton.Height = m_minorRegion.Height;

      m_pMajorLeftButton.Location = new Point( m_labelWidth, m_majorRegion.Y );
      m_pMajorRightButton.Location = new Point( m_labelWidth + buttonWidth, m_majorRegion.Y );
      m_pMinorLeftButton.Location = new Point( m_labelWidth, m_minorRegion.Y );
      m_pMinorRightButton.Location = new Point( m_labelWidth + buttonWidth, m_minorRegion.Y );

      // Layout scroll bar
      m_pDataScrollBar.Location = new Point( ClientSize.Width - m_pDataScrollBar.Width, m_dataRegion.Top );
      m_pDataScrollBar.ClientSize = new Size( m_pDataScrollBar.Width, m_dataRegion.Height );

      // The corner panel takes the same x as the vertical scroll bar and fills the full client
      // height.
      m_pCornerPanel.Location = new Point( m_pDataScrollBar.Location.X, 0 );
      m_pCornerPanel.ClientSize = new Size( m_pDataScrollBar.Width, ClientSize.Height );

      LayoutRows_();
    }

    /// <summary>
    /// Stacks rows one row height apart, starting at the data region top minus m_dataOffset so
    /// scrolling moves rows up. For example, with an offset of 36, a top of 54 and rows 18 high,
    /// row 0 lands at y 18 and row 2 is the first inside the region. Rows start at x 0 so they
    /// include the label column.
    /// </summary>
    private void LayoutRows_()
    {
      int scrollBarWidth = m_pDataScrollBar.Visible ? m_pDataScrollBar.Width : 0;
      int visibleDataWidth = ClientSize.Width - scrollBarWidth;
      Rectangle rowBounds = new Rectangle( 0, m_dataRegion.Top - m_dataOffset, visibleDataWidth, s_dataHeight );
      for ( int i = 0; i < m_pRowList.Count; ++i )
      {
        TimelineRow pRow = m_pRowList[i];
        pRow.Bounds = rowBounds;
        rowBounds.Y += rowBounds.Height;
      }
    }


    /// <summary>
    /// Stores the mode before refreshing the scroll bar, since UpdateTimeScrollBar_ reads it.
    /// </summary>
    private void SetTimeScrollBarMode_( TimeScrollBarMode_t mode )
    {
      m_timeScrollBarMode = mode;
      UpdateTimeScrollBar_();
    }

    /// <summary>
    /// Returns the visible data height (at least 1) and the height all rows need, and clamps the
    /// requested offset to the range 0 to needed minus visible. For example, 20 rows of 18 need
    /// 360; with 229 visible a request of 200 becomes 131 and the method returns true. With 10 rows
    /// (180) the offset is forced to 0 and it returns false.
    /// </summary>
    private bool BoundDataHeight_( ref int height, ref int dataHeight, ref int requiredDataHeight )
    {
      int visibleHeight = ClientSize.Height - m_pTimeScrollBar.Height - s_majorHeight - s_minorHeight;
      dataHeight = visibleHeight >= 1 ? visibleHeight : 1;

      if ( height < 0 )
      {
        height = 0;
      }

      int tmpRequiredDataHeight = m_pRowList.Count * s_dataHeight;
      requiredDataHeight = tmpRequiredDataHeight;

      if ( tmpRequiredDataHeight > dataHeight )
      {
        int maximum = tmpRequiredDataHeight - dataHeight;
        if ( height > maximum )
        {
          height = maximum;
        }

        return true;
      }
      else
      {
        height = 0;
      }

      return false;
    }

    /// <summary>
    /// Returns false when the row is not in the list. Once the row is found it is disposed and
    /// removed, and the index dictionary is rebuilt because every later row has moved down one
    /// place. The scroll bar, the visible range, the layout and the painting are then all
    /// refreshed.
    /// </summary>
    private bool RemoveDeviceRow_(
      TimelineRow pRow
      )
    {
      int idx = m_pRowList.IndexOf( pRow );
      if ( idx == -1 )
      {
        return false;
      }
      if ( pRow != null )
      {
        pRow.Dispose();
      }
      m_pRowList.RemoveAt( idx );

      RebuildDeviceIdxDict_();

      UpdateDataScrollBar_();
      CalculateVisibleRows_();

      DoLayout_();
      Invalidate();

      return true;
    }

    /// <summary>
    /// Takes both tooltip texts from TimelineTickRef.GetButtonText for the given tick scope and
    /// assigns them to the pair of buttons.
    /// </summary>
    private void UpdateScrollButtonPopupTips_(
      TimelineTickScope_t scope,
      Control leftButton,
      Control rightButton
      )
    {
      String buttonLeft = "";
      String buttonRight = "";
      TimelineTickRef.GetButtonText(
        scope,
        ref buttonLeft,
        ref buttonRight
        );
      m_pToolTip.SetToolTip( leftButton, buttonLeft );
      m_pToolTip.SetToolTip( rightButton, buttonRight );
    }
    #endregion

    #region Drawing

    /// <summary>
    /// Clears the whole surface to white, then fills the two tick bands with their own brushes.
    /// </summary>
    private void DrawBackground_( Graphics pGraphics )
    {
      pGraphics.Clear( Color.White );
      pGraphics.FillRectangle( m_majorBgBrush, m_majorRegion );
      pGraphics.FillRectangle( m_minorBgBrush, m_minorRegion );
    }

    /// <summary>
    /// Draws only when both selection ends are set. A selection narrower than 8 pixels is widened
    /// on both sides; for example, 100 to 103 gives padding (100 - 103 + 8) / 2 = 2, so it becomes
    /// 98 to 105. Everything outside the selection is then shaded, with an edge line at each
    /// boundary.
    /// </summary>
    private unsafe void DrawSelection_( Graphics pGraphics )
    {
      SysTime* pStart = GetSelectionStart_();
      SysTime* pEnd = GetSelectionEnd_();

      if ( !pStart->isNull() && !pEnd->isNull() )
      {
        int startX = Pixel_( pStart );
        int endX = Pixel_( pEnd );

        // Keep a minimum visible width for the selection
        if ( endX - startX < 8 )
        {
          int padding = ( startX - endX + 8 ) / 2;
          startX -= padding;
          endX += padding;
        }

        // Shading is skipped only when the selection starts left of the data region and ends right
        // of it, which means it covers the whole visible span.
        if ( startX >= m_dataRegion.Left || endX <= m_dataRegion.Right )
        {
          // Rectangle.Union returns the bounding rectangle, so the clip also covers the minor band
          // that lies between the major band and the data region.
          Rectangle clipRegion = Rectangle.Union( m_majorRegion, m_dataRegion );
          pGraphics.SetClip( clipRegion );
          pGraphics.PageUnit = GraphicsUnit.Pixel;

          // Shade the area before the selection
          if ( startX >= 0 )
          {
            Rectangle beforeRegion = clipRegion;
            if ( startX < beforeRegion.Right )
            {
              beforeRegion.Width = startX - beforeRegion.Left;
              pGraphics.DrawRectangle( m_selectionEdgePen, beforeRegion.Right, beforeRegion.Top, 1, beforeRegion.Height );
            }
            pGraphics.FillRectangle( m_selectionBodyBrush, beforeRegion );
          }

          // Shade the area after the selection
          if ( endX < clipRegion.Right )
          {
            Rectangle afterRegion = clipRegion;
            if ( endX > afterRegion.Left )
            {
              afterRegion.Width = afterRegion.Right - endX;
              afterRegion.X = endX;
              pGraphics.DrawRectangle( m_selectionEdgePen, afterRegion.Left - 1, afterRegion.Top, 1, afterRegion.Height );
            }
            pGraphics.FillRectangle( m_selectionBodyBrush, afterRegion );
          }
        }
      }
    }

    /// <summary>
    /// Clipping to the data region stops rows scrolled partly above it from painting over the tick
    /// bands. Each row's DataGraphics then redraws into the shared Graphics.
    /// </summary>
    private void DrawRows_( Graphics pGraphics )
    {
      pGraphics.SetClip( m_dataRegion );
      if ( pGraphics != null )
      {
        foreach ( TimelineRow pRow in m_pRowList )
        {
          if ( pRow != null )
          {
            pRow.DataGraphics.Redraw( pGraphics );
          }
        }
      }
    }
    #endregion

    #region Delegate methods

    /// <summary>
    /// Fills the button's whole area with the row background pattern; the hot and pressed flags and
    /// the colour arguments are not used.
    /// </summary>
    private void OnDrawButtonBackground_(
      Graphics pGraphics,
      ref Size size, 
      Boolean bHot, 
      Boolean bPressed, 
      ref Color foreColor, 
      ref Color backColor 
      )
    {
      Rectangle hatchOverlay = new Rectangle( 0, 0, size.Width, size.Height );

      TimelineRow.DrawRowBackground( pGraphics, ref hatchOverlay, false );
    }
    #endregion

    #region Audit UI refreshment

    void OnSystemTimeChanged_()
    {
      PositionSelectionGrippers_();
      Invalidate();
    }
    #endregion

    #region Selection Gripper methods

    /// <summary>
    /// Grippers are placed in screen coordinates, so they must be moved whenever this control, the
    /// parent form or the selection changes. The parent form is captured and subscribed the first
    /// time a full selection exists; before the control has a parent form the method simply
    /// returns. While the form is minimised nothing changes.
    /// </summary>
    unsafe private void PositionSelectionGrippers_()
    {
      if ( m_pLeftSelectionGripper != null && m_pRightSelectionGripper != null )
      {
        SysTime* pMarker = GetSelectionStart_();
        SysTime* pMarkerSel = GetSelectionEnd_();

        if ( !pMarker->isNull() && !pMarkerSel->isNull() )
        {
          if ( m_pParentForm == null )
          {
            m_pParentForm = ParentForm;
            if ( m_pParentForm == null )
              return;
            m_pParentForm.LocationChanged += new System.EventHandler( OnParentLocationChanged_ );
            m_pParentForm.SizeChanged += new System.EventHandler( OnParentSizeChanged_ );
          }

          if ( FormWindowState.Minimized != m_pParentForm.WindowState )
          {
            // If the control is hidden or the data region has no width, both grippers are hidden.
            if ( Visible && m_dataRegion.Width > 0 )
            {
              if ( !m_pLeftSelectionGripper.Visible )
              {
                Form pOwner = m_pParentForm;
                if ( !Object.Equals( m_pLeftSelectionGripper.Owner, pOwner ) )
                {
                  // Tell gripper to be owned by the parent form
                  m_pLeftSelectionGripper.Owner = pOwner;
                  m_pRightSelectionGripper.Owner = m_pParentForm;
                }

                // Show the grippers!
                m_pLeftSelectionGripper.Visible = true;
                m_pRightSelectionGripper.Visible = true;
              }

              Point clientUpLeft = ClientRectangle.Location;
              Point screenUpLeft = PointToScreen( clientUpLeft );
              Point screenParentUpLeft = m_pParentForm.Bounds.Location;
              Boolean isClientBelowParent = screenUpLeft.Y > screenParentUpLeft.Y;

              // Store the best ordering
              Boolean bForwardOrder = true;

              // Positions are only recomputed while the control's top lies below the parent form's
              // top on screen; otherwise the grippers keep their last positions.
              if ( isClientBelowParent )
              {
                int dataMinX = m_dataRegion.Left;
                int dataMaxX = m_dataRegion.Right;

                int selectStart = Pixel_( pMarker );
                int selectEnd = Pixel_( pMarkerSel );

                if ( selectEnd - selectStart < 8 )
                {
                  int padding = ( selectStart - selectEnd + 8 ) / 2;
                  selectStart -= padding;
                  selectEnd += padding;
                }
                // The end is widened by the same 8-pixel minimum as in DrawSelection_, then moved
                // one pixel further right.
                selectEnd += 1;

                // The forward order is decided before clamping: it is false when the selection
                // starts left of the visible data.
                bForwardOrder = selectStart >= dataMinX;

                // Clamping keeps both grippers inside the data region and at least 8 pixels apart.
                // For example, with data from 120 to 520 and a selection from 80 to 300, the left
                // gripper sits at 120 and can move to 293, and the right gripper sits at 301 and
                // can move from 128 to 520.
                selectStart = Math.Min( selectStart, dataMaxX - 8 );
                selectStart = Math.Max( selectStart, dataMinX );
                selectEnd = Math.Max( selectEnd, dataMinX + 8 );
                selectEnd = Math.Min( selectEnd, dataMaxX );

                m_pLeftSelectionGripper.Position = PointToScreen( new Point( selectStart, 0 ) );
                m_pLeftSelectionGripper.XMinimum = PointToScreen( new Point( dataMinX, 0 ) ).X;
                m_pLeftSelectionGripper.XMaximum = PointToScreen( new Point( selectEnd - 8, 0 ) ).X;
                m_pRightSelectionGripper.Position = PointToScreen( new Point( selectEnd, 0 ) );
                m_pRightSelectionGripper.XMinimum = PointToScreen( new Point( selectStart + 8, 0 ) ).X;
                m_pRightSelectionGripper.XMaximum = PointToScreen( new Point( dataMaxX, 0 ) ).X;
              }

              // Get the handle of the parent form.
              IntPtr pParentHandle = m_pParentForm.Handle;
              // Get the handle of the SelectionBand form.
              IntPtr pLeftHandle = m_pLeftSelectionGripper.Handle;
              IntPtr pRightHandle = m_pRightSelectionGripper.Handle;
              // Fetch the next window in the Z-order of the parent form.
              IntPtr pPrevHandle = GetWindow( pParentHandle, GW_HWNDPREV );

              // GetWindow with GW_HWNDPREV returns the window just above the parent. Inserting a
              // gripper after that window places it directly above the parent, and the second
              // gripper goes just below the first. When the start is off to the left, the right
              // gripper is put on top instead.
              if ( bForwardOrder )
              {
                // Change the z-order of the parent form with respect to other windows.             
                SetWindowPos( pLeftHandle, pPrevHandle, 0, 0, 0, 0, SWP_ORDERING_FLAGS_ );
                SetWindowPos( pRightHandle, pLeftHandle, 0, 0, 0, 0, SWP_ORDERING_FLAGS_ );
              }
              else
              {
                // Change the z-order of the parent form with respect to other windows.             
                SetWindowPos( pRightHandle, pPrevHandle, 0, 0, 0, 0, SWP_ORDERING_FLAGS_ );
                SetWindowPos( pLeftHandle, pRightHandle, 0, 0, 0, 0, SWP_ORDERING_FLAGS_ );
              }
            }
            else
            {
              m_pLeftSelectionGripper.Visible = false;
              m_pRightSelectionGripper.Visible = false;
            }
          }
        }
        else
        {
          // With no complete selection both grippers are hidden and released from their owner.
          if ( m_pLeftSelectionGripper.Visible )
            m_pLeftSelectionGripper.Visible = false;
          if ( m_pRightSelectionGripper.Visible )
            m_pRightSelectionGripper.Visible = false;

          if ( m_pLeftSelectionGripper.Owner != null )
            m_pLeftSelectionGripper.Owner = null;
          if ( m_pRightSelectionGripper.Owner != null )
            m_pRightSelectionGripper.Owner = null;
        }
      }
    }

    /// <summary>
    /// The grippers are screen-positioned windows, so they must follow the parent form when it
    /// moves.
    /// </summary>
    void OnParentLocationChanged_( object sender, EventArgs e )
    {
      PositionSelectionGrippers_();
    }

    void OnParentSizeChanged_( object sender, EventArgs e )
    {
      PositionSelectionGrippers_();
    }
    #endregion

    #region Audit Event Handler methods

    /// <summary>
    /// Acts only in the Site tree view: rows are re-sorted with m_pSorter and the index dictionary
    /// is rebuilt to match the new positions. Layout is only flagged through m_bLayoutDataRegion
    /// here, so row bounds are not updated in this method.
    /// </summary>
    void OnSiteChanged_()
    {
      if ( m_deviceTreeView == DeviceTreeView.Site )
      {
        m_pRowList.Sort( m_pSorter );
        RebuildDeviceIdxDict_();
        CalculateVisibleRows_();
        m_bLayoutDataRegion = true;

        Invalidate();
      }
    }

    private void OnViewedBookmarksChanged_()
    {
      CalculateVisibleBookmarks_();
      Invalidate();
    }

    private void OnMarkersChanged_()
    {
      Invalidate();
    }

    /// <summary>
    /// Refreshes rows from m_firstVisibleRow through m_lastVisibleRow inclusive; a negative first
    /// index means no rows are visible. For example, 2 and 4 refresh rows 2, 3 and 4. The r &lt; 0
    /// test stops the loop if the increment overflows.
    /// </summary>
    private void RefreshRows_()
    {
      int r = m_firstVisibleRow;
      if ( r >= 0 )
      {
        while ( r <= m_lastVisibleRow )
        {
          m_pRowList[r].DataGraphics.Refresh();
          r++;
          if ( r < 0 )
            break;
        }
      }
    }
    #endregion

    #region Late init'd native implementation objects

    /// <summary>
    /// A raw pointer taken from m_pNativeImpl, valid only while that handle is not disposed.
    /// </summary>
    private unsafe TimelineControlNativeImpl* NativeImpl
    {
      get { return ( TimelineControlNativeImpl* )( m_pNativeImpl.GetRef() ); }
    }
    #endregion

    #region Native Methods

    private const uint GW_HWNDPREV = 3;
    private const uint SWP_ORDERING_FLAGS_ = 0x0013;

    [DllImport( "user32.dll" )]
    private static extern bool DestroyCursor( IntPtr hCursor );

    [DllImport( "user32.dll" )]
    private static extern IntPtr GetWindow( IntPtr hWnd, uint uCmd );

    [DllImport( "user32.dll" )]
    private static extern bool SetWindowPos( IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags );
    #endregion

    #region Static Data

    /// <summary>
    /// The base heights are scaled once through Layout.ScaleY when the type is first initialised
    /// and are shared by every instance.
    /// </summary>
    private static int s_majorHeight = GuiClr.Layout.ScaleY( 18 );
    private static int s_minorHeight = GuiClr.Layout.ScaleY( 36 );
    private static int s_dataHeight = GuiClr.Layout.ScaleY( 18 );
    #endregion

    #region Private Data

    /// <summary>
    /// Backing fields for the three custom events; they are changed only inside the synchronized
    /// accessors.
    /// </summary>
    private DoubleHandler m_pZoomLevelChangedDelegate;
    private DoubleHandler m_pTargetZoomLevelChangedDelegate;
    private BoolHandler m_pHasDevicesChangedDelegate;

    /// <summary>
    /// Set by DoLayout_ and read by the drawing, row layout and gripper code; each is in client
    /// coordinates.
    /// </summary>
    private Rectangle m_majorRegion;
    private Rectangle m_minorRegion;
    private Rectangle m_dataRegion;

    private LargeRangeScrollBar m_pTimeScrollBar;
    private VScrollBar m_pDataScrollBar;
    private Panel m_pCornerPanel;
    private FlatButton m_pMajorLeftButton;
    private FlatButton m_pMajorRightButton;
    private FlatButton m_pMinorLeftButton;
    private FlatButton m_pMinorRightButton;

    private ToolTip m_pToolTip;
    private ContextMenuStrip m_pContextMenuStrip;
    private MouseMode_t m_mouseMode;

    private Boolean m_bZoomingConverge;
    private int m_lastWidth;

    private Point m_mouseDownPoint;
    private Point m_lastDragScreenPoint;
    private Boolean m_bMousePresent;

    private Boolean m_bDataChanged;

    private Boolean m_bLayoutDataRegion;
    private int m_labelWidth;
    private List<TimelineRow> m_pRowList;
    /// <summary>
    /// The inclusive index range of rows currently visible, read by RefreshRows_; a negative first
    /// index means none.
    /// </summary>
    private int m_firstVisibleRow;
    private int m_lastVisibleRow;
    /// <summary>
    /// The offset asked for by the vertical scroll bar, kept apart from m_dataOffset, the offset
    /// that layout actually applies.
    /// </summary>
    private int m_dataOffsetRequest;
    private int m_dataOffset;

    private TimelineTickScope_t m_major;
    private TimelineTickScope_t m_minor;

    private TimeScrollBarMode_t m_timeScrollBarMode;
    private TrackMarkerMode_t m_trackMarkerMode;

    private Boolean m_bZoomToDataBounds;
    private Boolean m_bFollowCurrentTime;
    private System.Windows.Forms.Timer m_pTimer;

    private Font m_pFont;
    private Font m_pBookmarkFont;

    private readonly SolidBrush m_majorBgBrush;
    private readonly SolidBrush m_minorBgBrush;
    private readonly SolidBrush m_weekendBrush;
    private readonly SolidBrush m_shadowBrush;
    private readonly SolidBrush m_dataShadowBrush;
    private readonly SolidBrush m_textBrush;
    private readonly SolidBrush m_markerBrush;

    private readonly Pen m_tallTickPen;
    private readonly Pen m_shortTickPen;
    private readonly Pen m_markerPen;
    private readonly Pen m_debugPen;
    private readonly Pen m_selectionEdgePen;

    private readonly SolidBrush m_selectionEdgeBrush;
    private readonly SolidBrush m_selectionBodyBrush;

    private Bitmap m_bookmarkLeftBmp;
    private Bitmap m_bookmarkRightBmp;
    private Bitmap m_bookmarkBodyBmp;
    private Bitmap m_bookmarkTinyBmp;
    private Bitmap m_bookmarkLockedBmp;

    private System.Windows.Forms.Cursor m_panCursor;
    private System.Windows.Forms.Cursor m_panGrabCursor;

    /// <summary>
    /// Created image attributes are disposed and cleared in Destruct_.
    /// </summary>
    private ImageAttributes m_fullColourAttrs;
    private ImageAttributes m_transparentAttrs;
    private ImageAttributes m_selectedAttrs;

    /// <summary>
    /// Separate windows owned by the parent form, moved by PositionSelectionGrippers_ and disposed
    /// in Destruct_.
    /// </summary>
    private TimelineSelectionGripper m_pLeftSelectionGripper;
    private TimelineSelectionGripper m_pRightSelectionGripper;
    private Form m_pParentForm;

    private BookmarkForm m_pBookmarkForm;

    private StateManager m_pStateMgr;
    private DeviceTreeView m_deviceTreeView;
    private IComparer<TimelineRow> m_pSorter;

    /// <summary>
    /// Read-only view-control holders; they are disposed in Dispose after Destruct_ has removed
    /// every handler from them.
    /// </summary>
    private readonly ViewControlRef m_pVC;
    private readonly BookmarkVcHolder m_pBookmarkVC;
    private UserRightsVC m_pUserRightsVC;
    private readonly ViewControlRef2 m_pSitesVC;
    private StreamGroupVC m_pPlaybackStreamGroupVC;

    /// <summary>
    /// Owns the native implementation object that NativeImpl and GetMarkerTime point into; it is
    /// disposed in Dispose right after the base control.
    /// </summary>
    private readonly NativeControlHandle m_pNativeImpl;
    #endregion
  }
}
