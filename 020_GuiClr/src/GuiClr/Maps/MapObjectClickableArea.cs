/*
 * Map object for a clickable area whose shape is held by a child map object, with a mode in which
 * the user draws a polygon for it with the mouse. BeginPolygonEdit snapshots any existing polygon
 * vertices, clears the polygon and captures the mouse on the view. While editing, mouse-down adds
 * vertices, mouse moves track the cursor for a rubber-band line drawn by Draw, and a click near
 * the first or last vertex finishes. EndPolygonEdit needs at least three vertices and raises
 * PolygonEditingFinished(true); CancelPolygonEdit restores the snapshot or falls back to the
 * icon-and-label type, then raises it with false. Outside editing, mouse handling goes to the base
 * class, while hit testing and hot and selected state go to the child.
 */
using GuiClr;
using GuiClr.Controls;
using Owl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using static Module1;
using Point = System.Drawing.Point;
using Localization = Owl.Localization;

namespace @GuiClr.Maps
{
  public unsafe partial class MapObjectClickableArea : MapObject
  {
    /// <summary>
    /// The active shape child; Intersects, Hot, Selected and bounding-rectangle updates are
    /// forwarded to it when it is not null.
    /// </summary>
    protected MapObject? m_pChild;
    private ClickableAreaType_t m_type;
    private PointObjectType_t m_pointObjectType;
    private MapObjectImageAndLabel? m_pPointChild;
    private MapObjectBoundShape? m_pRectangleChild;
    private MapObjectPolygon? m_pPolygonChild;
    private System.Windows.Media.ImageSource? m_pImage;
    /// <summary>
    /// Last cursor position in client coordinates during editing; it is set to (-1,-1) when the
    /// mouse leaves, which Draw treats as no cursor and so skips the rubber-band line.
    /// </summary>
    private Point m_lastCapturePoint;
    /// <summary>
    /// True from BeginPolygonEdit until EndPolygonEdit succeeds or CancelPolygonEdit runs; it
    /// switches the mouse handlers and the cursor into drawing mode.
    /// </summary>
    private bool m_bEditingPolygon;
    private System.Drawing.Rectangle m_lastBoundingRectangle;
    /// <summary>
    /// Copy of the vertices from before the current edit, used by CancelPolygonEdit and
    /// HasOldPolygon; the Point elements are value types, so the copy does not follow later changes
    /// to the polygon.
    /// </summary>
    private readonly List<Point> m_lastPolygonVertices;
    private static System.Windows.Media.Pen? m_pEditingOverPen;
    private static System.Windows.Media.Pen? m_pEditingUnderPen;
    private readonly NativeClickableArea m_pNativeImpl;
    
    private void OnDispose_()
    {
      Destruct_();
    }

    /// <summary>
    /// Default for areas without a point object; being virtual, derived types can override it, as
    /// they can CalloutSide.
    /// </summary>
    public virtual PointObjectType_t PointObjectType
    {
      get
      {
        return PointObjectType_t.none;
      }
    }

    public ClickableAreaType_t Type
    {
      get
      {
        return m_type;
      }
      set
      {
        // The new type is applied before the geometry is recomputed, and the view is then marked
        // edited.
        SetType_(value);
        UpdateGeometry_();
        View_.SetEdited();
      }
    }

    public void BeginPolygonEdit()
    {
      // The snapshot is refreshed only when the area is already a polygon; otherwise it keeps
      // whatever an earlier edit left, and HasOldPolygon still reports that.
      if (Type == ClickableAreaType_t.polygon && HasMapObjectPolygon(ref m_pPolygonChild))
      {
        m_lastPolygonVertices.Clear();
        m_lastPolygonVertices.AddRange(m_pPolygonChild.Vertices);
      }
      m_bEditingPolygon = true;
      // Capture sends the following mouse events to this object until EndCapture.
      View_.StartCapture(this);
      SetType_(ClickableAreaType_t.polygon);
      // Draw shows the rubber-band line only while this point has non-negative coordinates.
      Point invalidPoint = new Point(-1, -1);
      m_lastCapturePoint = View_.BitmapToClient(ref invalidPoint);
      if (HasMapObjectPolygon(ref m_pPolygonChild))
      {
        // The polygon is emptied so the user draws it from scratch; the previous vertices survive
        // only in m_lastPolygonVertices.
        List<Point> emptyVertices = new List<Point>();
        m_pPolygonChild.SetVertices(emptyVertices);
        m_pPolygonChild.Editing = true;
        View_.Invalidate(false);
      }
    }

    public bool EndPolygonEdit()
    {
      // With no polygon child or fewer than three vertices, editing stays active and the user sees
      // a warning instead; the false return tells callers nothing was committed.
      if (!IsMapObjectPolygonNull(ref m_pPolygonChild) && m_pPolygonChild.Vertices.Count >= 3)
      {
        m_bEditingPolygon = false;
        View_.EndCapture();
        if (HasMapObjectPolygon(ref m_pPolygonChild))
        {
          m_pPolygonChild.Editing = false;
        }
        View_.SetEdited();
        View_.Invalidate(false);
        raise_PolygonEditingFinished(true);
        return true;
      }
      DialogManager.ShowModalMessageBox(Localization.GetString("MapCameraPolygonNoPointsError"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.ok, DialogManager.Icon.warning);
      return false;
    }

    public void CancelPolygonEdit()
    {
      // Does nothing, and raises no event, when no edit is in progress.
      if (m_bEditingPolygon)
      {
        m_bEditingPolygon = false;
        View_.EndCapture();
        if (HasMapObjectPolygon(ref m_pPolygonChild))
        {
          m_pPolygonChild.Editing = false;
          // A snapshot of fewer than three points is not a usable polygon, so the polygon is
          // cleared and the area reverts to the icon-and-label type instead.
          if (m_lastPolygonVertices.Count >= 3)
          {
            m_pPolygonChild.SetVertices(m_lastPolygonVertices);
          }
          else
          {
            List<Point> emptyVertices = new List<Point>();
            m_pPolygonChild.SetVertices(emptyVertices);
            SetType_(ClickableAreaType_t.iconAndLabel);
          }
        }
        View_.Invalidate(false);
        raise_PolygonEditingFinished(false);
      }
    }

    public event BoolHandler? PolygonEditingFinished;

    /// <summary>
    /// The handler list is copied to a local first, so a subscriber removed between the null check
    /// and the call cannot cause a null invocation; true means finished and false means cancelled.
    /// </summary>
    protected void raise_PolygonEditingFinished(bool value0)
    {
      BoolHandler? handlers = PolygonEditingFinished;

      if (handlers != null)
      {
        handlers(value0);
      }
    }

    public ImageSource? Image
    {
      get
      {
        return m_pImage;
      }
      set
      {
        // The image is kept here and also passed on to the point child when one exists.
        m_pImage = value;
        if (HasMapObjectImageAndLabel(ref m_pPointChild))
        {
          m_pPointChild.Image = value;
        }
      }
    }

    public bool HasOldPolygon
    {
      get
      {
        return m_lastPolygonVertices.Count > 0;
      }
    }

    public virtual GuiClr.Controls.CalloutTailSide CalloutSide
    {
      get
      {
        return GuiClr.Controls.CalloutTailSide.side_not_used;
      }
    }

    public override void Draw(DrawingContext drawingContext)
    {
      // Needs editing mode, a polygon child and a cursor inside the view, which means a
      // non-negative client point.
      if (m_bEditingPolygon && HasMapObjectPolygon(ref m_pPolygonChild) && m_lastCapturePoint.X >= 0 && m_lastCapturePoint.Y >= 0)
      {
        List<Point> vertices = m_pPolygonChild.Vertices;
        if (vertices.Count >= 1)
        {
          // Vertices are stored in bitmap coordinates and converted to client coordinates for
          // drawing.
          Point pMostRecent = vertices[vertices.Count - 1];
          Point pMostRecentC = View_.BitmapToClient(ref pMostRecent);
          System.Windows.Point lineEndC = new System.Windows.Point(pMostRecentC.X, pMostRecentC.Y);
          System.Windows.Point lineStartC = new System.Windows.Point(m_lastCapturePoint.X, m_lastCapturePoint.Y);
          // The line from the cursor to the most recent vertex is drawn twice, first with the
          // under pen and then with the over pen, so the over stroke lies on top.
          drawingContext.DrawLine(m_pEditingUnderPen, lineStartC, lineEndC);
          System.Windows.Point lineEndCUpdated = new System.Windows.Point(pMostRecentC.X, pMostRecentC.Y);
          System.Windows.Point lineStartCUpdated = new System.Windows.Point(m_lastCapturePoint.X, m_lastCapturePoint.Y);
          drawingContext.DrawLine(m_pEditingOverPen, lineStartCUpdated, lineEndCUpdated);
        }
      }
    }

    public override bool Intersects(ref Point clientPt, ref Point bitmapPt)
    {
      // Hit testing belongs entirely to the child, so an area without a child is never hit.
      if (IsMapObjectNull(ref m_pChild))
      {
        return false;
      }
      return m_pChild.Intersects(ref clientPt, ref bitmapPt);
    }

    public override bool OnMouseDown(ref Point point)
    {
      if (!m_bEditingPolygon)
      {
        return base.OnMouseDown(ref point);
      }
      // The incoming point is in bitmap coordinates; it is converted to client coordinates only
      // for the closing test, and AddVertex stores it unconverted.
      if (HasMapObjectPolygon(ref m_pPolygonChild))
      {
        // Closing is possible once three vertices exist. Each end vertex gets a 12 by 12
        // client-pixel box centred on it: a first vertex at client (100,50) gives the box from
        // (94,44) up to, but not including, (106,56). A click inside either box ends the edit
        // without adding a vertex.
        if (m_pPolygonChild.Vertices.Count > 2)
        {
          Point clientPt = View_.BitmapToClient(ref point);
          Point firstPoint = m_pPolygonChild.Vertices[0];
          Point firstPointC = View_.BitmapToClient(ref firstPoint);
          System.Drawing.Rectangle firstPointCB = new System.Drawing.Rectangle(firstPointC.X - 6, firstPointC.Y - 6, 12, 12);
          Point lastPoint = m_pPolygonChild.Vertices[m_pPolygonChild.Vertices.Count - 1];
          Point lastPointC = View_.BitmapToClient(ref lastPoint);
          System.Drawing.Rectangle lastPointCB = new System.Drawing.Rectangle(lastPointC.X - 6, lastPointC.Y - 6, 12, 12);
          if (firstPointCB.Contains(clientPt) || lastPointCB.Contains(clientPt))
          {
            EndPolygonEdit();
            return false;
          }
        }
        // Any other click in editing mode adds a vertex; the method returns false in editing mode
        // whether or not a vertex was added.
        m_pPolygonChild.AddVertex(ref point);
      }
      return false;
    }

    public override bool OnMouseRightDown()
    {
      return false;
    }

    public override void OnMouseMove(ref Point point)
    {
      if (!m_bEditingPolygon)
      {
        base.OnMouseMove(ref point);
        return;
      }
      // Stored in client coordinates because Draw uses it directly as the start of the line.
      Point clientPt = View_.BitmapToClient(ref point);
      m_lastCapturePoint = clientPt;
      if (HasMapObjectPolygon(ref m_pPolygonChild))
      {
        // A redraw is needed only once a vertex exists for the line to start from.
        if (m_pPolygonChild.Vertices.Count >= 1)
        {
          View_.Invalidate(false);
        }
      }
    }

    public override void OnMouseUp(ref Point point)
    {
      // Mouse-up is ignored while editing, since vertices are added on mouse-down.
      if (!m_bEditingPolygon)
      {
        base.OnMouseUp(ref point);
        return;
      }
    }

    public override bool OnMouseClick(ref Point point)
    {
      if (!m_bEditingPolygon)
      {
        // In editing mode the click is answered with true and the base class is not called.
        return base.OnMouseClick(ref point);
      }
      return true;
    }

    public override void OnMouseLeave()
    {
      if (!m_bEditingPolygon)
      {
        base.OnMouseLeave();
        return;
      }
      // The (-1,-1) sentinel hides the rubber-band line until the mouse comes back.
      Point placeboCapturePoint = new Point(-1, -1);
      m_lastCapturePoint = placeboCapturePoint;
      if (HasMapObjectPolygon(ref m_pPolygonChild))
      {
        if (m_pPolygonChild.Vertices.Count >= 1)
        {
          View_.Invalidate(false);
        }
      }
    }

    public override void OnMouseOver(ref Point point, bool bIsOver)
    {
    }

    public override System.Windows.Input.Cursor? Cursor
    {
      get
      {
        // A cross cursor marks drawing mode.
        if (m_bEditingPolygon)
        {
          return System.Windows.Input.Cursors.Cross;
        }
        return base.Cursor;
      }
    }

    public override IconFontSize_t Size
    {
      set
      {
        // Size and Colour both pass the value to the base class and then mark the view edited.
        base.Size = value;
        View_.SetEdited();
      }
    }

    public override System.Windows.Media.Color Colour
    {
      set
      {
        base.Colour = value;
        View_.SetEdited();
      }
    }

    protected int GetIconSize_()
    {
      // Icon pixel size is a base of 16 plus a margin that depends on size: small 20, medium 26,
      // large 32, and 26 for any other value.
      switch (this.Size)
      {
        case IconFontSize_t.sizeSmall:
        {
          return 16 + 4;
        }
        case IconFontSize_t.sizeMedium:
        {
          return 16 + 10;
        }
        case IconFontSize_t.sizeLarge:
        {
          return 16 + 16;
        }
        default:
        {
          return 16 + 10;
        }
      };
    }

    protected virtual void OnTypeChanged_()
    {
    }

    protected override void OnHotChanged_()
    {
      // Keeps the child's hot state in step with this object's, after the base handling; selection
      // is forwarded the same way below.
      base.OnHotChanged_();
      if (IsMapObjectNotNull(ref m_pChild))
      {
        m_pChild.Hot = Hot;
      }
    }

    protected override void OnSelectedChanged_()
    {
      base.OnSelectedChanged_();
      if (IsMapObjectNotNull(ref m_pChild))
      {
        m_pChild.Selected = Selected;
      }
    }

    protected override void OnLabelChanged_()
    {
      UpdateLabel_();
    }

    protected override void OnSizeChanged_()
    {
      UpdateSize_();
    }

    protected override void OnColourChanged_()
    {
      UpdateColour_();
    }

    protected virtual void OnChildGeometryChanged_()
    {
      // Takes the child's bounding rectangle as this object's own before recomputing geometry;
      // with no child, only the geometry update runs.
      if (IsMapObjectNotNull(ref m_pChild))
      {
        System.Drawing.Rectangle boundingRectangle = m_pChild.BoundingRectangle;
        SetBoundingRectangle_(ref boundingRectangle);
      }
      UpdateGeometry_();
    }

    protected virtual void OnChildDragged_()
    {
    }
    private unsafe MapObjectClickableAreaNativeImpl* NativeImpl
    {
      get
      {
        return m_pNativeImpl.GetRef();
      }
    }
    
    private void Destruct_()
    {
    }

    [HandleProcessCorruptedStateExceptions]
    
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Nested finally blocks make sure the base class and then the native wrapper are disposed
      // even if an earlier step throws; the finalizer path only calls the base class and does not
      // touch m_pNativeImpl.
      if (disposing)
      {
        try
        {
          OnDispose_();
        }
        finally
        {
          try
          {
            base.Dispose(true);
          }
          finally
          {
            ((IDisposable)m_pNativeImpl).Dispose();
          }
        }
      }
      else
      {
        base.Dispose(false);
      }
    }

    static MapObjectClickableArea()
    {
    }
  }
}
