/*
 * Keeps one active child map object, held in m_pChild, and forwards hit testing and the hot and
 * selected states to it. The images and rotation go to a point child when one exists, and the
 * label goes through UpdateLabel_. Polygon editing is a modal mode that runs from BeginPolygonEdit
 * until EndPolygonEdit or CancelPolygonEdit. While it is active, the view's mouse capture routes
 * clicks here. Each mouse-down adds a vertex, mouse moves update a tracked client point for the
 * rubber-band line that Draw paints, and a click near the first or last vertex closes the polygon.
 * Both ways of leaving the mode raise PolygonEditingFinished.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using GuiClr.Base.Helpers;


namespace GuiClr.Maps
{
    // Represents a map object with multiple shapes, weighted towards the "clickable area of the map which is user-defined"
    internal partial class MapObjectClickableArea : MapObject
    {
        /// <summary>
        /// Target of Intersects, Hot and Selected forwarding; while it is null, hit tests return
        /// false and state changes are not passed on.
        /// </summary>
        protected MapObject m_pChild;
        ClickableAreaType_t m_type;
        MapObjectImageAndLabel m_pPointChild;
        MapObjectBoundShape m_pRectangleChild;
        MapObjectPolygon m_pPolygonChild;
        System.Drawing.Image m_pImage;
        System.Drawing.Image m_pImageFlashHigh;
        System.Drawing.Image m_pImageFlashLow;
        System.String m_pLabel;
        System.Single m_rotation;
        /// <summary>
        /// Mouse position in client coordinates during polygon editing; a negative X or Y makes
        /// Draw skip the rubber band, and OnMouseLeave sets it to (-1, -1).
        /// </summary>
        System.Drawing.Point m_lastCapturePoint;
        /// <summary>
        /// While true, mouse-down, move and up bypass the base handlers, clicks report as handled
        /// and the cursor is a cross.
        /// </summary>
        System.Boolean m_bEditingPolygon;
        System.Drawing.Rectangle m_lastBoundingRectangle;
        /// <summary>
        /// Vertex snapshot filled by BeginPolygonEdit and read by CancelPolygonEdit and
        /// HasOldPolygon.
        /// </summary>
        readonly List<System.Drawing.Point> m_lastPolygonVertices;
        /// <summary>
        /// Draw strokes each rubber-band segment twice, first with the under pen and then with the
        /// over pen, so the line shows as two layers.
        /// </summary>
        static System.Drawing.Pen m_pEditingOverPen;
        static System.Drawing.Pen m_pEditingUnderPen;
        readonly NativeHandles.NativeClickableArea m_pNativeImpl;

        #region Construction/Destruction

        /// <summary>
        /// Raised with true when an edit completes through EndPolygonEdit and with false when
        /// CancelPolygonEdit abandons it.
        /// </summary>
        public event BoolHandler PolygonEditingFinished;

        unsafe void Destruct_()
        {
        }

        #endregion

        // Area type
        #region Type property

        public ClickableAreaType_t Type
        {
            get { return m_type; }
            // The type is switched first, then the geometry is rebuilt, and only then is the view
            // marked as edited.
            set { SetType_(value); UpdateGeometry_(); View_.SetEdited(); }
        }

        #endregion

        #region Polygon editing

        /// <summary>
        /// The snapshot is taken only when the area is already a polygon with a polygon child;
        /// otherwise an earlier snapshot, if any, is kept unchanged.
        /// </summary>
        public void BeginPolygonEdit()
        {
            // Remember the current polygon so that the edit can be cancelled
            if (m_type == ClickableAreaType_t.polygon && m_pPolygonChild != null)
            {
                m_lastPolygonVertices.Clear();
                m_lastPolygonVertices.AddRange(m_pPolygonChild.Vertices);
            }

            // The flag and the mouse capture are set before the type switch, so mouse events reach
            // this object's editing branches from now on.
            m_bEditingPolygon = true;
            View_.StartCapture(this);
            SetType_(ClickableAreaType_t.polygon);

            // Seeds the tracked point by converting bitmap point (-1, -1) to client coordinates.
            System.Drawing.Point noPoint = new System.Drawing.Point(-1, -1);
            m_lastCapturePoint = View_.BitmapToClient(ref noPoint);

            if (m_pPolygonChild != null)
            {
                // The edit always starts from an empty vertex list, even though the old vertices
                // remain in the snapshot.
                m_pPolygonChild.SetVertices(new List<System.Drawing.Point>());
                m_pPolygonChild.Editing = true;
                ((System.Windows.Forms.Control)View_).Invalidate();
            }
        }

        /// <summary>
        /// Returns false and stays in editing mode, keeping the capture, while there is no polygon
        /// child or it has fewer than 3 vertices.
        /// </summary>
        public System.Boolean EndPolygonEdit()
        {
            MapObjectPolygon polygon = m_pPolygonChild;
            if (polygon == null || polygon.Vertices.Count < 3)
                return false;

            m_bEditingPolygon = false;
            View_.EndCapture();
            polygon.Editing = false;
            View_.SetEdited();
            ((System.Windows.Forms.Control)View_).Invalidate();

            // Copying the delegate to a local before the null test keeps the invocation valid if a
            // handler unsubscribes between the test and the call.
            BoolHandler handler = PolygonEditingFinished;
            if (handler != null)
                handler(true);

            return true;
        }

        public void CancelPolygonEdit()
        {
            // Does nothing when no edit is active, so no event is raised in that case.
            if (!m_bEditingPolygon)
                return;

            m_bEditingPolygon = false;
            View_.EndCapture();

            MapObjectPolygon polygon = m_pPolygonChild;
            if (polygon != null)
            {
                polygon.Editing = false;

                // Restore the previous polygon if there was a valid one
                if (m_lastPolygonVertices.Count >= 3)
                    m_pPolygonChild.SetVertices(m_lastPolygonVertices);
                else
                    m_pPolygonChild.SetVertices(new List<System.Drawing.Point>());
            }

            ((System.Windows.Forms.Control)View_).Invalidate();

            BoolHandler handler = PolygonEditingFinished;
            if (handler != null)
                handler(false);
        }

        public System.Boolean HasOldPolygon
        {
            // True for any non-empty snapshot, including one with fewer than 3 vertices that
            // CancelPolygonEdit would not restore.
            get { return m_lastPolygonVertices.Count > 0; }
        }

        #endregion

        #region Appearance properties

        public System.Drawing.Image Image
        {
            get { return m_pImage; }
            set
            {
                m_pImage = value;
                // The value is kept here in every case but is forwarded only when a point child
                // exists.
                if (m_pPointChild != null)
                    m_pPointChild.Image = value;
            }
        }

        public System.Drawing.Image ImageFlashHigh
        {
            get { return m_pImageFlashHigh; }
            set
            {
                m_pImageFlashHigh = value;
                if (m_pPointChild != null)
                    m_pPointChild.ImageFlashHigh = value;
            }
        }

        public System.Drawing.Image ImageFlashLow
        {
            get { return m_pImageFlashLow; }
            set
            {
                m_pImageFlashLow = value;
                if (m_pPointChild != null)
                    m_pPointChild.ImageFlashLow = value;
            }
        }

        public System.String Label
        {
            get { return m_pLabel; }
            set
            {
                m_pLabel = value;
                UpdateLabel_();
            }
        }

        public System.Single Rotation
        {
            get { return m_rotation; }
            set
            {
                m_rotation = value;
                if (m_pPointChild != null)
                    m_pPointChild.Rotation = value;
            }
        }

        #endregion

        #region Drawing and hit testing

        /// <summary>
        /// Paints only the rubber band, a segment from the last vertex to the mouse; outside
        /// editing, with the mouse off the view, or with no vertices, it draws nothing.
        /// </summary>
        public override void Draw(System.Drawing.Graphics pGraphics)
        {
            if (!m_bEditingPolygon || m_pPolygonChild == null)
                return;

            if (m_lastCapturePoint.X < 0 || m_lastCapturePoint.Y < 0)
                return;

            // Rubber band line from the last vertex to the mouse position
            List<System.Drawing.Point> vertices = m_pPolygonChild.Vertices;
            if (vertices.Count >= 1)
            {
                System.Drawing.Point lastVertex = vertices[vertices.Count - 1];
                // Vertices are stored in bitmap coordinates, so the last one is converted to
                // client coordinates before the line is drawn.
                System.Drawing.Point lastClient = View_.BitmapToClient(ref lastVertex);
                pGraphics.DrawLine(m_pEditingUnderPen, m_lastCapturePoint, lastClient);
                pGraphics.DrawLine(m_pEditingOverPen, m_lastCapturePoint, lastClient);
            }
        }

        public override System.Boolean Intersects(ref System.Drawing.Point clientPt, ref System.Drawing.Point bitmapPt)
        {
            if (m_pChild == null)
                return false;

            return m_pChild.Intersects(ref clientPt, ref bitmapPt);
        }

        #endregion

        #region Mouse handling

        /// <summary>
        /// The point arrives in bitmap coordinates and is converted for the close test. In editing
        /// mode this returns false on every path.
        /// </summary>
        public override System.Boolean OnMouseDown(ref System.Drawing.Point point)
        {
            if (!m_bEditingPolygon)
                return base.OnMouseDown(ref point);

            if (m_pPolygonChild != null)
            {
                // Clicking near the first or last vertex closes the polygon
                if (m_pPolygonChild.Vertices.Count > 2)
                {
                    System.Drawing.Point clientPoint = View_.BitmapToClient(ref point);

                    System.Drawing.Point firstVertex = m_pPolygonChild.Vertices[0];
                    System.Drawing.Point firstClient = View_.BitmapToClient(ref firstVertex);
                    // The close region is a 12 by 12 client-pixel square around the vertex. For a
                    // vertex at (100, 50), Rectangle.Contains accepts X from 94 to 105 and Y from
                    // 44 to 55.
                    System.Drawing.Rectangle firstArea = new System.Drawing.Rectangle(firstClient.X - 6, firstClient.Y - 6, 12, 12);

                    System.Drawing.Point lastVertex = m_pPolygonChild.Vertices[m_pPolygonChild.Vertices.Count - 1];
                    System.Drawing.Point lastClient = View_.BitmapToClient(ref lastVertex);
                    System.Drawing.Rectangle lastArea = new System.Drawing.Rectangle(lastClient.X - 6, lastClient.Y - 6, 12, 12);

                    if (firstArea.Contains(clientPoint) || lastArea.Contains(clientPoint))
                    {
                        // A closing click ends the edit without adding a vertex. Because this
                        // requires more than 2 vertices, the check in EndPolygonEdit passes here.
                        EndPolygonEdit();
                        return false;
                    }
                }

                m_pPolygonChild.AddVertex(ref point);
            }

            return false;
        }

        public override void OnMouseMove(ref System.Drawing.Point point)
        {
            if (!m_bEditingPolygon)
            {
                base.OnMouseMove(ref point);
                return;
            }

            m_lastCapturePoint = View_.BitmapToClient(ref point);

            // A repaint is requested only when a vertex exists to anchor the rubber band.
            if (m_pPolygonChild != null && m_pPolygonChild.Vertices.Count >= 1)
                ((System.Windows.Forms.Control)View_).Invalidate();
        }

        public override void OnMouseUp(ref System.Drawing.Point point)
        {
            // The mouse-up is consumed during editing so the base handler does not act on it.
            if (!m_bEditingPolygon)
                base.OnMouseUp(ref point);
        }

        public override System.Boolean OnMouseClick(ref System.Drawing.Point point)
        {
            // Reports the click as handled exactly while a polygon edit is active.
            return m_bEditingPolygon;
        }

        public override void OnMouseLeave()
        {
            if (!m_bEditingPolygon)
                return;

            // Moves the tracked point off-view so the next repaint drops the rubber band.
            m_lastCapturePoint = new System.Drawing.Point(-1, -1);

            if (m_pPolygonChild != null && m_pPolygonChild.Vertices.Count >= 1)
                ((System.Windows.Forms.Control)View_).Invalidate();
        }

        public override System.Windows.Forms.Cursor Cursor
        {
            get
            {
                if (m_bEditingPolygon)
                    return System.Windows.Forms.Cursors.Cross;

                return base.Cursor;
            }
        }

        #endregion

        #region State changes

        /// <summary>
        /// Empty hook; MapObjectDevice overrides it to reposition and show or hide its handles.
        /// </summary>
        protected virtual void OnTypeChanged_()
        {
        }

        protected override void OnHotChanged_()
        {
            if (m_pChild != null)
                m_pChild.Hot = Hot;
        }

        protected override void OnSelectedChanged_()
        {
            if (m_pChild != null)
                m_pChild.Selected = Selected;
        }

        /// <summary>
        /// Adopts the child's bounding rectangle as this object's own before rebuilding the
        /// geometry.
        /// </summary>
        protected virtual void OnChildGeometryChanged_()
        {
            if (m_pChild != null)
            {
                System.Drawing.Rectangle childBounds = m_pChild.BoundingRectangle;
                SetBoundingRectangle_(ref childBounds);
            }

            UpdateGeometry_();
        }

        /// <summary>
        /// Empty hook; MapObjectDevice overrides it to move its handles.
        /// </summary>
        protected virtual void OnChildDragged_()
        {
        }

        #endregion

        // Native implementation
        unsafe MapObjectClickableAreaNativeImpl* NativeImpl => m_pNativeImpl.GetRef();

        /// <summary>
        /// The nested finally blocks dispose the native implementation after the base class even if
        /// base.Dispose throws; the finalizer path only calls base.Dispose(false).
        /// </summary>
        protected override void Dispose(System.Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    ;
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_pNativeImpl.Dispose();
                    }
                }
            }
            else
            {
                try
                {
                    ;
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
