/*
 * Shows a map bitmap in a panel with pan and zoom, and passes mouse, keyboard and drag input to a
 * tree of MapObject children. UpdateRects_ turns the zoom factor, the fractional center point and
 * the client size into the visible part of the image (m_bmpRect and m_bmpPixelRect) and the place
 * where it lands in the window (m_windowRect). The coordinate conversions, hit testing and drawing
 * culls all read those rectangles, so UpdateRects_ must run after any change to size, zoom, center
 * or selection. Mouse-up handling branches on m_state, hit-tests children front to back, and lets
 * clicks, keys and context menus bubble from a child to its parents until one handles them.
 * Flashing is reference counted over a timer, and disposal removes subscriptions and children
 * before it releases the handles they use.
 */
using System;
using CmnSys;
using Eagle;
using NativeHandles;
using boost;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GuiClr;
using GuiClr.App;
using GuiClr.Base.Controls;
using GuiClr.Common;
using GuiClr.Common.ViewControls;
using System.Runtime.InteropServices;

namespace GuiClr.Maps
{
    partial class MapView : ChildPanel
    {
        /// <summary>
        /// This is the callback interface given to the client.
        /// </summary>
        readonly ViewControlHandle m_pClientSystemVC;

        /// <summary>
        /// Observer/controller interface
        /// </summary>
        readonly MapVCRefHandle m_pMapVC;

        /// <summary>
        /// Observer/controller interface
        /// </summary>
        readonly InputVCRefHandle m_pInputVC;

        /// <summary>
        /// The current state.
        /// </summary>
        State_t m_state;

        /// <summary>
        /// Mouse interaction modes that OnMouseUp branches on. StartCapture, DoDragDrop and the
        /// zoom and pan handlers set a mode, and OnMouseUp or EndCapture returns it to normal.
        /// </summary>
        private enum State_t:int
        {
          /// <summary>
          /// Set while the user drags out a rectangle to zoom out; on mouse-up a drag zooms out to
          /// m_dragRect and a click zooms out at the point.
          /// </summary>
          zoomingOut  = 5,
          /// <summary>
          /// Set while the user drags out a rectangle to zoom in; on mouse-up a drag zooms in to
          /// m_dragRect and a click zooms in at the point.
          /// </summary>
          zoomingIn   = 4,
          /// <summary>
          /// A child object holds the mouse. Mouse-up and mouse-leave go to m_pCaptureObject, and
          /// OnMouseUp does not reset this state; EndCapture does.
          /// </summary>
          captured    = 3,
          /// <summary>
          /// Set only for the length of DoDragDrop, so OnDragEnter can tell that a drag started in
          /// this view.
          /// </summary>
          dragAndDrop = 2,
          /// <summary>
          /// On a right-button click in this mode, OnMouseUp selects the object under the cursor
          /// and opens its context menu.
          /// </summary>
          panning     = 1,
          /// <summary>
          /// Idle; on mouse-up the object under the cursor, or else the hot object, gets the event.
          /// </summary>
          normal      = 0,

        }

        /// <summary>
        /// The zoom state.
        /// </summary>
        ZoomState_t m_zoomState;

        /// <summary>
        /// The object has changed.
        /// </summary>
        public event VoidHandler Edited;

        /// <summary>
        /// True if the map is read-only.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)] bool m_bReadOnly = false;

        /// <summary>
        /// True if drag and drop is allowed.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)] bool m_bAllowDragAndDrop = false;

        /// <summary>
        /// True if the object is selected.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)] bool m_bSelected = false;

        /// <summary>
        /// True if it's selectable.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)] bool m_bSelectable = false;

        /// <summary>
        /// The bitmap stream.
        /// </summary>
        Stream m_pImageStream;
        
        /// <summary>
        /// The bitmap.
        /// </summary>
        Bitmap m_pImage;

        /// <summary>
        /// The center point, 0 - 1.
        /// </summary>
        PointF m_centerPoint;

        /// <summary>
        /// The zoom factor.
        /// </summary>
        float m_zoomFactor;

        /// <summary>
        /// The window size, in bitmap map terms, 0 - 1.
        /// </summary>
        RectangleF m_windowRect;

        /// <summary>
        /// The bitmap size, in bitmap map terms, 0 - 1.
        /// </summary>
        RectangleF m_bmpRect;

        /// <summary>
        /// The bitmap size, in the bitmap coordinates.
        /// </summary>
        Rectangle m_bmpPixelRect;

        /// <summary>
        /// The last mouse position while dragging.
        /// </summary>
        Point m_lastDragPoint;

        /// <summary>
        /// The start drag point in window coords.
        /// </summary>
        Point m_dragStartWndPoint;

        /// <summary>
        /// The zoom rect.
        /// </summary>
        Rectangle m_dragRect;

        /// <summary>
        /// The zoom in brush.
        /// </summary>
        readonly SolidBrush m_zoomInFill = new SolidBrush(Color.FromArgb(0, 0, 0, 0x20));

        /// <summary>
        /// The zoom in pen.
        /// </summary>
        readonly Pen m_zoomInLine = new Pen(Color.FromArgb(0, 0, 0, 0xff), 2);

        /// <summary>
        /// The zoom out brush.
        /// </summary>
        readonly SolidBrush m_zoomOutFill = new SolidBrush(Color.FromArgb(0, 0, 0xff, 0xff));

        /// <summary>
        /// The zoom out pen.
        /// </summary>
        readonly Pen m_zoomOutLine = new Pen(Color.FromArgb(0, 0, 0, 0xff), 2);

        /// <summary>
        /// The timer.
        /// </summary>
        readonly System.Windows.Forms.Timer m_flashTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// The flash count.
        /// </summary>
        Int32 m_flashCount;

        /// <summary>
        /// True while the flash is on.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)] bool m_bFlash = false;

        /// <summary>
        /// The back button.
        /// </summary>
        readonly WindowlessButton m_backButton = new WindowlessButton();

        /// <summary>
        /// The forward button.
        /// </summary>
        readonly WindowlessButton m_forwardButton = new WindowlessButton();

        /// <summary>
        /// The toolbar.
        /// </summary>
        ChildPanelToolbar m_pToolbar;

        /// <summary>
        /// The map page children.
        /// </summary>
        readonly List<MapObject> m_objects = new List<MapObject>();

        /// <summary>
        /// The "hot" object.
        /// </summary>
        MapObject m_pHotObject;

        /// <summary>
        /// The capture child object. Keeps capture.
        /// </summary>
        MapObject m_pCaptureObject;

        /// <summary>
        /// The selected child object. The property values are shown in the 
        /// object panel.
        /// </summary>
        MapObject m_pSelectedObject;

        /// <summary>
        /// The object panel.
        /// </summary>
        MapObjectPanel m_pObjectPanel;

        /// <summary>
        /// The object panel parent.
        /// </summary>
        DockablePanel m_pObjectPanelParent;

        /// <summary>
        /// The implementation.
        /// </summary>
        readonly NativeMapViewPtrHolder m_pNativeImpl;

        /// <summary>
        /// Each release sits in a finally block of the one before it, so a throw from any Dispose
        /// still lets every later one run. Destruct_ goes first because it unsubscribes through
        /// m_pMapVC and detaches through m_pInputVC, and those handles are disposed near the end.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    // Tears down subscriptions, children, the image and the toolbar while the
                    // handles they use are still alive.
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(bDisposing);
                    }
                    finally
                    {
                        try
                        {
                          // Native implementation is released after base disposal, so base
                          // teardown still runs with it present.
                          m_pNativeImpl.Dispose();
                        }
                        finally
                        {
                          try
                          {
                            m_forwardButton.Dispose();
                          }
                          finally
                          {
                            try
                            {
                              m_backButton.Dispose();
                            }
                            finally
                            {
                              try
                              {
                                m_flashTimer.Dispose();
                              }
                              finally
                              {
                                try
                                {
                                  m_zoomOutLine.Dispose();
                                }
                                finally
                                {
                                  try
                                  {
                                    m_zoomOutFill.Dispose();
                                  }
                                  finally
                                  {
                                    try
                                    {
                                      m_zoomInLine.Dispose();
                                    }
                                    finally
                                    {
                                      try
                                      {
                                        m_zoomInFill.Dispose();
                                      }
                                      finally
                                      {
                                        try
                                        {
                                          // Input, map and client view-control handles go last;
                                          // Destruct_ has already unhooked the events that were
                                          // reached through them.
                                          m_pInputVC.Dispose();
                                        }
                                        finally
                                        {
                                          try
                                          {
                                            m_pMapVC.Dispose();
                                          }
                                          finally
                                          {
                                            try
                                            {
                                              m_pClientSystemVC.Dispose();
                                            }
                                            finally
                                            {
                                            }
                                          }
                                        }
                                      }
                                    }
                                  }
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
                // During finalization only the base class runs; the managed members are left to
                // their own finalizers.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Ordered teardown called only from Dispose. Input detaches first, then the object panel
        /// and child objects. The unsubscriptions work with new delegate instances because
        /// delegates compare equal by target and method.
        /// </summary>
        void Destruct_() 
        {
            AttachToInput_(false);

            // Panel parent is nulled after disposal so later code that checks for null does not
            // touch a disposed panel.
            m_pObjectPanelParent?.Dispose();
            m_pObjectPanelParent = null;

            // Only top-level objects are disposed here; anything under a child is left to that
            // child.
            foreach (MapObject pMapObject in m_objects)
            {
                pMapObject?.Dispose();
            }

            m_objects.Clear();

            GuiManager.Instance.GetStateManager().ZoomStateChanged -= new ZoomStateHandler(OnZoomStateChanged_);

            // Must run before m_pMapVC is disposed in Dispose, which is why Destruct_ comes first
            // there.
            m_pMapVC.op_MemberSelection().MapChanged -= new UuidHandler(OnMapChanged_);

            m_pImage?.Dispose();
            m_pImage = null;

            // Stream is disposed after the bitmap, because a bitmap built from a stream may read
            // it for as long as the bitmap lives.
            m_pImageStream?.Dispose();
            m_pImageStream = null;

            m_pToolbar?.Dispose();
            m_pToolbar = null;
        }

        /// <summary>
        /// Setter only stores the flag. Its effect shows up later: OnDragEnter refuses drops and
        /// SelectObject_ clears any selection while it is true.
        /// </summary>
        public Boolean ReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)] get { return m_bReadOnly; }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                if (m_bReadOnly != value)
                {
                    m_bReadOnly = value;
                }
            }
        }

        /// <summary>
        /// Turning drag and drop off hides the back and forward buttons at once. The toolbar
        /// follows the flag either way, so m_pToolbar must exist before this setter is used.
        /// </summary>
        public Boolean AllowDragAndDrop
        {
            [return: MarshalAs(UnmanagedType.U1)] get { return m_bAllowDragAndDrop; }
           [param: MarshalAs(UnmanagedType.U1)] set
            {
                m_bAllowDragAndDrop = value;
                if (!value)
                {
                    HideButtons_();
                }
                m_pToolbar.Visible = m_bAllowDragAndDrop;
            }
        }

        /// <summary>
        /// A change rebuilds the rectangles and repaints, because UpdateRects_ reads the Selected
        /// state when it insets the client area.
        /// </summary>
        public Boolean Selectable
        {
            [return: MarshalAs(UnmanagedType.U1)] get { return m_bSelectable; }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                if (m_bSelectable != value)
                {
                    m_bSelectable = value;
                    UpdateRects_();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Only the first capturer wins: while m_pCaptureObject is set, further calls are ignored
        /// until EndCapture.
        /// </summary>
        public void StartCapture(MapObject pObject)
        {
            if (m_pCaptureObject == null)
            {
                m_pCaptureObject = pObject;
                m_state = State_t.captured;

                UpdateCursor_();
            }
        }

        /// <summary>
        /// Clears capture and goes back to normal no matter what the state was, so it also ends a
        /// zoom or pan mode in progress.
        /// </summary>
        public void EndCapture()
        {
            m_pCaptureObject = null;
            m_state = State_t.normal;

            UpdateCursor_();
        }

        public void SetEdited()
        {
            Edited?.Invoke();
        }

        /// <summary>
        /// Control.DoDragDrop blocks until the drop ends, so m_state stays dragAndDrop for the
        /// whole drag and OnDragEnter can reject drops onto the view they came from.
        /// </summary>
        public void DoDragDrop(Object pObject)
        {
            m_state = State_t.dragAndDrop;
            DataObject data = new DataObject();
            data.SetData(typeof(ClientRefObject), pObject);
            DoDragDrop(data, DragDropEffects.Move | DragDropEffects.Copy);
            m_state = State_t.normal;
        }

        /// <summary>
        /// The current pixel area being displayed.
        /// </summary>
        public Rectangle CurrentArea
        {
            // Pixel rectangle of the image that is visible, as last set by UpdateRects_; it does
            // not change when there is no map or the client is empty.
            get
            {
                return m_bmpPixelRect;
            }
        }

        /// <summary>
        /// The host bitmap size.
        /// </summary>
        public Size BitmapSize
        {
            // Empty size when no image is loaded, so callers can divide only after checking for
            // zero.
            get
            {
                if (m_pImage == null)
                {
                    return new Size(0, 0);
                }
                else
                {
                    return new Size(m_pImage.Width, m_pImage.Height);
                }
            }
        }

        /// <summary>
        /// Convert a Client sapce point to Bitmap Coordinates.
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        public Point ClientToBitmap(ref Point client)
        {
            // Maps a client point to image pixels: first to a 0-1 fraction of the client, then to
            // a 0-1 fraction of m_windowRect, then into m_bmpPixelRect. Example: client 400x400,
            // m_windowRect (0, 0.25, 1, 0.5), pixel rect (0, 0, 2000, 1000); point (200, 100)
            // gives (0.5, 0.25), then ratios (0.5, 0), then bitmap (1000, 0).
            Size szClient = ClientSize;
            if (szClient.Width > 0 && szClient.Height > 0 && m_windowRect.Width > 0.0f && m_windowRect.Height > 0.0f)
            {
                PointF wnd = new PointF((float)client.X / (float)ClientSize.Width, (float)client.Y / (float)ClientSize.Height);
                float xRatio = (wnd.X - m_windowRect.Left) / m_windowRect.Width;
                float yRatio = (wnd.Y - m_windowRect.Top) / m_windowRect.Height;
                // Clamping to 0-1 pins points in the letterbox bands, or outside the window, to
                // the nearest image edge instead of returning pixels outside the visible area.
                xRatio = Math.Max(Math.Min(xRatio, 1.0f), 0.0f);
                yRatio = Math.Max(Math.Min(yRatio, 1.0f), 0.0f);
                double bmpX = (float)m_bmpPixelRect.Width * xRatio;
                double bmpY = (float)m_bmpPixelRect.Height * yRatio;
                return new Point((int)((float)m_bmpPixelRect.Left + bmpX), (int)((float)m_bmpPixelRect.Top + bmpY));
            }
            else
            {
                // Zero-size client or empty window rect returns the origin rather than dividing by
                // zero.
                return new Point(0, 0);
            }
        }

        /// <summary>
        /// Convert a Bitmap sapce point to Client Coordinates.
        /// </summary>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        public Point BitmapToClient(ref Point bitmap)
        {
            // Inverse of ClientToBitmap without clamping, so pixels outside the visible area give
            // client points outside the client. Example with the same rects: bitmap (1000, 500)
            // gives fraction (0.5, 0.5), window point (0.5, 0.5), client (200, 200).
            if (m_bmpPixelRect.Width > 0 && m_bmpPixelRect.Height > 0)
            {
                PointF map = new PointF((float)(bitmap.X - m_bmpPixelRect.Left) / (float)m_bmpPixelRect.Width, (float)(bitmap.Y - m_bmpPixelRect.Top) / (float)m_bmpPixelRect.Height);
                double xFactor = (double)map.X * m_windowRect.Width;
                double yFactor = (double)map.Y * m_windowRect.Height;
                PointF wnd = new PointF((float)(m_windowRect.Left + xFactor), (float)(m_windowRect.Top + yFactor));
                return new Point((int)((double)wnd.X * (double)ClientSize.Width), (int)((double)wnd.Y * (double)ClientSize.Height));
            }
            else
            {
                return new Point(0, 0);
            }
        }

        /// <summary>
        /// Convert a bitmap sapce point to actual map coords.
        /// </summary>
        /// <param name="pResult"></param>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        public unsafe FloatPair* BitmapToMap(FloatPair* pResult, ref Point bitmap)
        {
            // Divides by the whole image size, not the visible rect, so the result is a 0-1
            // position on the full map that does not depend on pan or zoom. Example: (1000, 500)
            // on a 2000x1000 image gives (0.5, 0.5).
            if (m_pImage != null && m_pImage.Width != 0 && m_pImage.Height != 0)
            {
                float xFactor = (float)bitmap.X / (float)m_pImage.Width;
                float yFactor = (float)bitmap.Y / (float)m_pImage.Height;
                Module1.InitFloatPair(pResult, xFactor, yFactor);
                return pResult;
            }
            else
            {
                // Without a usable image the pair is set to (0, 0), and pResult is still returned
                // so the call can be chained.
                Module1.InitFloatPair(pResult, 0.0f, 0.0f);
                return pResult;
            }
        }

        /// <summary>
        /// Convert actual map coords to a bitmap point.
        /// </summary>
        /// <param name="map"></param>
        /// <returns></returns>
        public unsafe Point MapToBitmap(FloatPair* map)
        {
            // Scales a 0-1 map position by the image size, the inverse of BitmapToMap; with no
            // image it returns the origin.
            Bitmap pImage = m_pImage;
            if (pImage == null)
            {
                return new Point(0, 0);
            }
            else
            {
                return new Point((int)((float)Module1.GetFloatPairX(map) * (float)m_pImage.Width), (int)((float)Module1.GetFloatPairY(map) * (float)pImage.Height));
            }
        }

        /// <summary>
        /// Set the flashing state.
        /// </summary>
        /// <param name="bFlashing"></param>
        public void SetFlashing([MarshalAs(UnmanagedType.U1)] Boolean bFlashing)
        {
            // Reference counted: only the call that moves the count from 0 to 1 hooks the tick
            // handler and starts the timer, and only the call that brings it back to 0 stops it. A
            // false call with no matching true takes the count below zero, and the timer then
            // stays off until the count climbs back to one.
            if (bFlashing)
            {
                Int32 iFlashCount = m_flashCount;
                iFlashCount += 1;
                m_flashCount = iFlashCount;
                if (iFlashCount == 1)
                {
                    m_flashTimer.Tick += new EventHandler(OnFlashTimerTick_);
                    m_flashTimer.Enabled = true;
                    m_bFlash = true;
                    Invalidate();
                }
            }
            else
            {
                Int32 iFlashCount = m_flashCount;
                iFlashCount -= 1;
                m_flashCount = iFlashCount;
                if (iFlashCount == 0)
                {
                    m_flashTimer.Tick -= new EventHandler(OnFlashTimerTick_);
                    m_flashTimer.Enabled = false;
                    m_bFlash = false;
                }
                // Repaints on every false call, so each release redraws, not just the last one.
                Invalidate();
            }
        }

        /// <summary>
        /// True if flashing.
        /// </summary>
        public Boolean Flash
        {
            // Flips on each timer tick while flashing, so painting code can alternate the
            // highlight.
            [return: MarshalAs(UnmanagedType.U1)] get { return m_bFlash; }
        }

        /// <summary>
        /// The map.
        /// </summary>
        private unsafe Boolean HasMap
        {
            // True only when the native map is not empty and a bitmap is loaded; the layout,
            // mouse-leave and drag-enter code skip their work without both.
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                if (!Module1.IsMapEmpty((MapNative*)NativeImpl) && m_pImage != null) return true;
                else return false;
            }
        }

        /// <summary>
        /// The implementation.
        /// </summary>
        unsafe MapViewNativeImpl* NativeImpl
        {
            // Raw pointer taken from the holder on each access; it is valid only until
            // m_pNativeImpl is disposed.
            get { return m_pNativeImpl.GetRef(); }
        }

        /// <summary>
        /// Size change.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Rectangles depend on ClientSize, so they are rebuilt before the repaint.
            base.OnSizeChanged(e);
            UpdateRects_();
            Invalidate();
        }

        /// <summary>
        /// Mouse up.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // A release within 4 pixels of the drag start point on both axes counts as a click.
            // Example: start (100, 100), release (104, 96) is a click, while (105, 100) is a drag.
            Boolean bClick = false;
            if (Math.Abs(e.X - m_dragStartWndPoint.X) < 5 && Math.Abs(e.Y - m_dragStartWndPoint.Y) < 5)
            {
                bClick = true;
            }

            // In captured mode the capture object gets the event even when the cursor is away from
            // it. This branch leaves m_state alone and does not call the base handler.
            if (m_state == State_t.captured)
            {
                if (m_pCaptureObject != null)
                {
                    MapObject pObject = m_pCaptureObject;
                    Point wndPt = e.Location;
                    Point bmpPt = ClientToBitmap(ref wndPt);
                    pObject.OnMouseUp(ref bmpPt);
                    if (bClick)
                    {
                        Point pt = e.Location;
                        Point pt2 = ClientToBitmap(ref pt);
                        OnMouseClick_(ref pt2, pObject);
                    }
                }
            }
            else
            {
                if (m_state == State_t.normal)
                {
                    Point pt = e.Location;
                    Point pt2 = ClientToBitmap(ref pt);
                    Point pt3 = e.Location;
                    // Hit test runs front to back over the child tree; if nothing is under the
                    // cursor, the hot object still receives the release.
                    var pObject = FindObject_(ref pt3, ref pt2);
                    if (pObject == null) pObject = m_pHotObject;
                    if (pObject != null)
                    {
                        pObject.OnMouseUp(ref pt2);
                        if (bClick)
                        {
                            OnMouseClick_(ref pt2, pObject);
                        }
                    }
                }

                // These checks read m_state before it is reset below, so at most one mode branch
                // runs for a given release.
                if (m_state == State_t.panning && e.Button == MouseButtons.Right && bClick)
                {
                    Point wnd = e.Location;
                    Point bitmap = ClientToBitmap(ref wnd);
                    wnd = e.Location;
                    var pObject = FindObject_(ref wnd, ref bitmap);
                    if (pObject == null) pObject = m_pHotObject;
                    if (pObject != null)
                    {
                        // Right-click selects the object under the cursor and makes it hot before
                        // the menu opens, so the menu acts on a selected object.
                        SelectObject_(pObject);
                        m_pHotObject = pObject;
                        Invalidate();
                        OnContextMenu_(ref bitmap, pObject);
                    }
                }

                if (m_state == State_t.zoomingIn)
                {
                    // A drag zooms to the rubber-band rectangle in m_dragRect; a click zooms by
                    // one step centered on the cursor.
                    if (!bClick) ZoomInToRect_(ref m_dragRect);
                    else
                    {
                        Point wnd = e.Location;
                        ZoomToPoint(ref wnd, true);
                    }
                }

                if (m_state == State_t.zoomingOut)
                {
                    if (!bClick) ZoomOutToRect_(ref m_dragRect);
                    else
                    {
                        Point wnd = e.Location;
                        ZoomToPoint(ref wnd, false);
                    }
                }

                // Any mode other than normal ends with this release, and the cursor is updated to
                // match.
                if (m_state != State_t.normal)
                {
                    m_state = State_t.normal;
                    UpdateCursor_();
                }

                base.OnMouseUp(e);
            }
        }

        /// <summary>
        /// The mouse entered.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ShowButtons_();
        }

        /// <summary>
        /// Mouse leave.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Buttons hide whenever the mouse leaves, whatever the state.
            HideButtons_();

            if (HasMap)
            {
                switch (m_state)
                {
                    // Only a capture holder is told about the leave; the other modes do nothing
                    // here.
                    case State_t.captured:
                        MapObject pObject = m_pCaptureObject;
                        if (pObject != null) pObject.OnMouseLeave();
                        break;
                }
            }
        }

        /// <summary>
        /// Mouse wheel.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // Wheel forward (positive delta) zooms in and backward zooms out, each centered on the
            // cursor.
            Boolean bZoomIn = e.Delta > 0;
            Point pt = e.Location;
            ZoomToPoint(ref pt, bZoomIn);
        }

        /// <summary>
        /// On drag enter.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragEnter(DragEventArgs e)
        {
            // Drops are ignored with no map or while this view's own drag is running, and then the
            // base handler is not called either.
            if (HasMap && m_state != State_t.dragAndDrop)
            {
                if (!m_bReadOnly && e.Data.GetDataPresent(typeof(ClientRefObject)))
                {
                    var pObject = e.Data.GetData(typeof(ClientRefObject)) as ClientRefObject;
                    // Devices, servers, maps and views are the only kinds accepted, and only as a
                    // copy. Other data falls through to the base handler.
                    if (pObject is ClientObjectDevice || pObject is ClientObjectServer || pObject is ClientObjectMap || pObject is ClientObjectView)
                    {
                        e.Effect = DragDropEffects.Copy;
                        return;
                    }
                }
                base.OnDragEnter(e);
            }
        }

        /// <summary>
        /// Mouse double click.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // Double clicks on a hot object or on either navigation button are kept from the base
            // handler.
            if (m_pHotObject == null && !m_backButton.Hot && !m_forwardButton.Hot)
            {
                base.OnMouseDoubleClick(e);
            }
        }

        /// <summary>
        /// Called when a keypress occurs.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Key goes to the selected object first, then up through its parents until one reports
            // it handled; the key code is copied anew each time because it is passed by reference.
            var pObject = m_pSelectedObject;
            while (pObject != null)
            {
                var e2 = e.KeyCode;
                if (pObject.OnKeyPress(ref e2)) break;
                pObject = pObject.Parent;
            }
        }

        /// <summary>
        /// Show buttons.
        /// </summary>
        protected virtual void ShowButtons_()
        {
            // Buttons appear only when drag and drop is allowed; HideButtons_ runs
            // unconditionally.
            if (m_bAllowDragAndDrop)
            {
                m_backButton.Visible = true;
                m_forwardButton.Visible = true;
            }
        }

        /// <summary>
        /// Hide buttons.
        /// </summary>
        protected virtual void HideButtons_()
        {
            m_backButton.Visible = false;
            m_forwardButton.Visible = false;
        }

        /// <summary>
        /// Called when the selected state has changed.
        /// </summary>
        protected override void OnSelectedChanged_()
        {
            base.OnSelectedChanged_();
            // Selection changes alter the border inset and whether input is attached, so both are
            // refreshed.
            UpdateSelection_();
        }

        /// <summary>
        /// Called when the active state has changed.
        /// </summary>
        protected override void OnActiveChanged_()
        {
            base.OnActiveChanged_();
            // Object panel shows only while something is selected and this view is active;
            // SelectObject_ uses the same rule.
            m_pObjectPanelParent.Visible = m_pSelectedObject != null && Active;
        }

        /// <summary>
        /// Update UI.
        /// </summary>
        private void UpdateRects_()
        {
            // Computes the visible image area in pixels, sized by the zoom factor and stretched to
            // the client's aspect ratio, centered on m_centerPoint and shifted back inside the
            // image. Example: image 2000x1000, zoom 0.5, client 400x400 gives 1000x1000 centered
            // at (1000, 500), so the pixel rect is (500, 0, 1000, 1000) and m_bmpRect is (0.25, 0,
            // 0.5, 1).
            if (HasMap && ClientSize.Width > 0 && ClientSize.Height > 0)
            {
                // Get the client rect.
                Rectangle client = ClientRectangle;

                // Selected view is inset 3 pixels on each side, which leaves room for a border
                // around the map.
                if (Selected)
                {
                    client.X += 3;
                    client.Y += 3;
                    client.Width -= 6;
                    client.Height -= 6;
                }

                // Get the windows size ratio.
                float windowsRatio = (float)client.Width / (float)client.Height;

                // Get the bitmap's size ratio.
                float bitmapRatio = (float)m_pImage.Width / (float)m_pImage.Height;

                // Get the new size (taking zoom into affect).
                SizeF newSize = new SizeF((float)m_pImage.Width * m_zoomFactor, (float)m_pImage.Height * m_zoomFactor);

                // Adjust the size to accomdate the widnows ratio.
                if (bitmapRatio > windowsRatio)
                {
                    // Image wider than the window: height is grown from width so the visible area
                    // matches the window shape; otherwise width is grown from height.
                    newSize.Height = newSize.Width / windowsRatio;
                }
                else
                {
                    newSize.Width = newSize.Height * windowsRatio;
                }

                // Figure out the center.
                float yTop = ((float)m_pImage.Height) * m_centerPoint.Y;
                float xLeft = ((float)m_pImage.Width) * m_centerPoint.X;

                RectangleF bmpRect = new RectangleF((float)((double)xLeft - (double)newSize.Width * 0.5), (float)((double)yTop - (double)newSize.Height * 0.5), newSize.Width, newSize.Height);
                // Right and bottom overshoot are fixed before left and top, so a rect larger than
                // the image ends pinned at 0 and still overflows right or bottom; the checks below
                // trim that.
                if (bmpRect.Right > (float)m_pImage.Width)
                {
                    bmpRect.X -= bmpRect.Right - (float)m_pImage.Width;
                }

                if (bmpRect.Left < 0.0f)
                {
                    bmpRect.X = 0.0f;
                }

                if (bmpRect.Bottom > (float)m_pImage.Height)
                {
                    bmpRect.Y -= bmpRect.Bottom - (float)m_pImage.Height;
                }

                if (bmpRect.Top < 0.0f)
                {
                    bmpRect.Y = 0.0f;
                }

                // Window rect starts as the inset client area expressed as fractions of the full
                // client size.
                m_windowRect = new RectangleF((float)client.Left / (float)ClientSize.Width, (float)client.Top / (float)ClientSize.Height, (float)client.Width / (float)ClientSize.Width, (float)client.Height / (float)ClientSize.Height);

                // Visible area taller than the image letterboxes it: with zoom 1.0 on a 2000x1000
                // image in a square client, height 2000 gives ratio 0.5, so the window rect height
                // halves and its top becomes 0.25, centering the image vertically.
                if (bmpRect.Height > (float)m_pImage.Height)
                {
                    float ratio = (float)m_pImage.Height / bmpRect.Height;
                    m_windowRect.Height *= ratio;
                    m_windowRect.Y = (1.0f - ratio) * 0.5f;
                    bmpRect.Height = (float)m_pImage.Height;
                }

                // Same letterboxing for width, centering the image horizontally when the visible
                // width exceeds the image width.
                if (bmpRect.Width > (float)m_pImage.Width)
                {
                    float ratio = (float)m_pImage.Width / bmpRect.Width;
                    m_windowRect.Width *= ratio;
                    m_windowRect.X = (1.0f - ratio) * 0.5f;
                    bmpRect.Width = (float)m_pImage.Width;
                }

                m_bmpRect = new RectangleF(bmpRect.Left / (float)m_pImage.Width, bmpRect.Top / (float)m_pImage.Height, bmpRect.Width / (float)m_pImage.Width, bmpRect.Height / (float)m_pImage.Height);

                // Pixel rect truncates toward zero, so its edges can sit up to a pixel inside the
                // float rect.
                m_bmpPixelRect = new Rectangle((int)(double)bmpRect.Left, (int)(double)bmpRect.Top, (int)(double)bmpRect.Width, (int)(double)bmpRect.Height);

                // Center is recomputed from the clamped rect, so panning past an edge cannot leave
                // m_centerPoint outside the visible area.
                float yMid = (float)((double)m_bmpRect.Height * 0.5);
                float xMid = (float)((double)m_bmpRect.Width * 0.5);
                m_centerPoint = new PointF((float)((double)m_bmpRect.Left + (double)xMid), (float)((double)m_bmpRect.Top + (double)yMid));
            }
            else
            {
                // No map or an empty client falls back to full unit rects, which keeps the
                // conversions from dividing by zero; m_bmpPixelRect keeps its old value.
                m_bmpRect = new RectangleF(0.0f, 0.0f, 1.0f, 1.0f);
                m_windowRect = new RectangleF(0.0f, 0.0f, 1.0f, 1.0f);
            }
        }

        /// <summary>
        /// Called when the zoom state changes.
        /// </summary>
        /// <param name="oldZoomState"></param>
        /// <param name="newZoomState"></param>
        private void OnZoomStateChanged_(ZoomState_t oldZoomState, ZoomState_t newZoomState)
        {
            // Zoom state comes from the shared state manager; only the cursor changes here, and
            // the mode is chosen later on mouse input.
            m_zoomState = newZoomState;
            UpdateCursor_();
        }

        /// <summary>
        /// On context menu.
        /// </summary>
        /// <param name="point"></param>
        private void OnContextMenu_(ref Point point, MapObject pChildObject)
        {
            // Context menu bubbles from the clicked object up through its parents until one
            // handles it.
            while (pChildObject != null)
            {
                if (pChildObject.OnContextMenu(ref point)) break;
                pChildObject = pChildObject.Parent;
            }
        }

        /// <summary>
        /// Load an image from disk.
        /// </summary>
        /// <param name="pImageFile"></param>
        [return: MarshalAs(UnmanagedType.U1)] private Boolean LoadImage_(String pImageFile)
        {
            // Copies the whole file into memory and builds the bitmap from that copy, then keeps
            // the stream in m_pImageStream, because a bitmap built from a stream may need the
            // stream for its lifetime. The file handle closes at the end of the using block.
            try
            {
                int iBytes;
                FileInfo info = new FileInfo(pImageFile);
                MemoryStream stream = new MemoryStream((int)info.Length);
                using (FileStream pFileStream = new FileStream(pImageFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    Byte[] chunk = new Byte[4096];
                    iBytes = 1;
                    while (iBytes > 0)
                    {
                        iBytes = pFileStream.Read(chunk, 0, 4096);
                        if (iBytes > 0)
                        {
                            stream.Write(chunk, 0, iBytes);
                        }
                    }
                    stream.Seek(0, SeekOrigin.Begin);
                    Image tmp = new Bitmap(stream);
                    m_pImageStream = stream;
                    m_pImage = (Bitmap)tmp;
                }
            }
            catch (Exception)
            {
                // Any failure shows a message and replaces the image with a 1000x1000 light gray
                // bitmap, so the view still has something to lay out.
                MessageBox.Show(Localization.GetString("MapLoadImageError"), Localization.GetString("MainWindowTitle"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                
                // Build a shell map.
                Module1.DisposeBitmap(ref m_pImage);
                Module1.ReleaseStreamReference(ref m_pImageStream);

                m_pImage = new Bitmap(1000, 1000);
                Graphics pGraphics = Graphics.FromImage((Bitmap)m_pImage);
                pGraphics.Clear(Color.LightGray);
                pGraphics?.Dispose();
            }
            // Both paths end here, so the method returns true whether the file loaded or the gray
            // bitmap was made.
            return true;
        }

        /// <summary>
        /// The selecte rdstate has changed.
        /// </summary>
        private void UpdateSelection_()
        {
            // Non-selectable views ignore selection changes entirely, including input attachment.
            if (m_bSelectable)
            {
                UpdateRects_();
                Invalidate();

                // We need to listen to input when selected.
                AttachToInput_(Selected);
            }
        }

        /// <summary>
        /// Draw child pages.
        ///
        /// This MUST be done in reverse order since my graphics member functions
        /// are backwards (in relation to WIN32).
        /// </summary>
        /// <param name="pGraphics"></param>
        /// <param name="objects"></param>
        private void DrawObjects_(Graphics pGraphics, List<MapObject> objects)
        {
            // Draws from last to first, so index 0 is drawn last and ends up on top; FindObject_
            // walks in the opposite order, so hit testing finds the topmost object first.
            int iIndex = (Int32)objects.Count - 1;
            while (iIndex >= 0)
            {
                MapObject pObject = objects[iIndex];
                if (pObject.Visible)
                {
                    Rectangle boundObject = pObject.BoundingRectangle;
                    // Objects whose bounds miss the visible pixel rect are skipped with all their
                    // children; touching edges still count as overlap.
                    if (boundObject.Left <= m_bmpPixelRect.Right && boundObject.Top <= m_bmpPixelRect.Bottom && boundObject.Right >= m_bmpPixelRect.Left && boundObject.Bottom >= m_bmpPixelRect.Top)
                    {
                        try
                        {
                          // Each object's children are drawn right after it, so they appear above
                          // their parent. A throw skips the rest of that subtree but not its
                          // siblings.
                          pObject.Draw(pGraphics);
                          DrawObjects_(pGraphics, pObject.Children);
                        }
                        catch(Exception)
                        {
                        }
                    }
                }
                iIndex -= 1;
            }
        }

        /// <summary>
        /// Find an object, give a starting point.
        /// </summary>
        /// <param name="clientPt"></param>
        /// <param name="bitmapPt"></param>
        /// <returns></returns>
        private MapObject FindObject_(ref Point clientPt, ref Point bitmapPt, List<MapObject> pObjects)
        {
            // Children are tested before their parent, so the deepest visible hit wins; invisible
            // objects hide their whole subtree from hit testing.
            foreach (MapObject pObject in pObjects)
            {
                if (pObject.Visible)
                {
                    MapObject pResult = FindObject_(ref clientPt, ref bitmapPt, pObject.Children);
                    if (pResult != null) return pResult;
                    if (pObject.Intersects(ref clientPt, ref bitmapPt)) return pObject;
                }
            }
            return null;
        }

        /// <summary>
        /// Find an object, give a starting point.
        /// </summary>
        /// <param name="clientPt"></param>
        /// <param name="bitmapPt"></param>
        /// <returns></returns>
        private MapObject FindObject_(ref Point clientPt, ref Point bitmapPt)
        {
            // Starts the search at the top-level objects.
            return FindObject_(ref clientPt, ref bitmapPt, m_objects);
        }

        /// <summary>
        /// Select a child object.
        /// </summary>
        /// <param name="pChildObject"></param>
        private void SelectObject_(MapObject pChildObject)
        {
            // Keep walking back, looking for the actual selected item.
            if (m_bReadOnly)
            {
                // In read-only mode every selection request becomes a deselect.
                pChildObject = null;
            }
            while (pChildObject != null)
            {
                // Walks up from the hit object to the nearest ancestor that is both selectable and
                // visible; if none exists, the selection is cleared.
                if (pChildObject.Selectable && pChildObject.Visible) break;
                pChildObject = pChildObject.Parent;
            }

            MapObject pOldObject = m_pSelectedObject;
            // Nothing changes if the same object is selected again, so the panel is not reloaded.
            if (pChildObject != pOldObject)
            {
                if (pOldObject != null)
                {
                    pOldObject.Selected = false;
                }

                if (pChildObject != null)
                {
                    pChildObject.Selected = true;
                }

                m_pSelectedObject = pChildObject;
                m_pObjectPanelParent.Visible = m_pSelectedObject != null && Active;
                // Object panel is pointed at the new selection, or at null when the selection is
                // cleared.
                m_pObjectPanel.EditedObject = m_pSelectedObject;
            }
        }

        /// <summary>
        /// Mouse click.
        /// </summary>
        /// <param name="point"></param>
        /// <param name="pChildObject"></param>
        private void OnMouseClick_(ref Point point, MapObject pChildObject)
        {
            // Click bubbles up from the object through its parents until one handles it.
            while (pChildObject != null)
            {
                if (pChildObject.OnMouseClick(ref point)) break;
                pChildObject = pChildObject.Parent;
            }
        }

        /// <summary>
        /// Attach to the input manager.
        /// </summary>
        /// <param name="bAttach"></param>
        private void AttachToInput_([MarshalAs(UnmanagedType.U1)] Boolean bAttach)
        {
            // Attaching creates the input controller only once, so repeated attach calls do not
            // subscribe twice; detaching unsubscribes before clearing the handle.
            if (bAttach)
            {
                if (m_pInputVC.Get() == null)
                {
                    // Shared handle takes its value from a temporary handle that the using block
                    // disposes once the assignment is done.
                    using (InputVCRefHandle pInputVC = new InputVCRefHandle(new InputVC()))
                    {
                        m_pInputVC.op_Assign(pInputVC);
                    }
                    m_pInputVC.op_MemberSelection().Initialize();
                    m_pInputVC.op_MemberSelection().Move += new FloatFloatHandler(OnInputMove_);
                    m_pInputVC.op_MemberSelection().Zoom += new FloatHandler(OnInputZoom_);
                }
            }
            else
            {
                if (m_pInputVC.Get() != null)
                {
                    m_pInputVC.op_MemberSelection().Move -= new FloatFloatHandler(OnInputMove_);
                    m_pInputVC.op_MemberSelection().Zoom -= new FloatHandler(OnInputZoom_);
                    m_pInputVC.Clear();
                }
            }
        }

        /// <summary>
        /// Input move.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void OnInputMove_(float x, float y)
        {
            // Input moves the center by 0.05 of the image per unit, so x = 1 moves it 5% right;
            // UpdateRects_ then clamps the view back inside the image.
            m_centerPoint.X += (float)((double)x * 0.05000000074505806);
            m_centerPoint.Y += (float)((double)y * 0.05000000074505806);
            UpdateRects_();
            Invalidate();
        }

        /// <summary>
        /// Input zoom.
        /// </summary>
        /// <param name="z"></param>
        private void OnInputZoom_(float z)
        {
            // Positive input lowers the zoom factor by 5% of z, and the factor is capped at 1.0.
            // Zooming in stops at 0.05 (or where it already is, if lower), so the view never
            // turns empty or inverted.
            float f = Math.Max(m_zoomFactor - (float)((double)z * 0.05000000074505806), Math.Min(m_zoomFactor, 0.05f));
            m_zoomFactor = f;
            // Example: factor 0.5 with z = 2 gives 0.4 (zooms in); z = -20 gives 1.5, which this
            // cap cuts to 1.0, the whole image.
            m_zoomFactor = Math.Min(f, 1.0f);
            UpdateRects_();
            Invalidate();
        }

        /// <summary>
        /// Flash.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFlashTimerTick_(Object sender, EventArgs e)
        {
            // Each tick toggles the flag and repaints, so the highlight blinks at the timer
            // interval.
            m_bFlash = !m_bFlash;
            Invalidate();
        }
    }
}
