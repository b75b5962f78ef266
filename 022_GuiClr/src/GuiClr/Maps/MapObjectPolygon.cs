/*
 * Keeps a polygon as a list of draggable handle child objects whose locations are its vertices in
 * bitmap coordinates. SetVertices and AddVertex create handles and subscribe to their drags; each
 * such change runs CalculateBoundingBox_ and then CalculateNodeList_, which rebuilds the Vertices
 * and float node lists from the handles and raises VertexChanged. Draw renders an open dashed
 * outline while Editing and a filled polygon otherwise, and Intersects uses the bounding box as a
 * quick reject before a crossing-number test on the nodes. Handles are visible only while the
 * polygon is selected.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GuiClr.Maps
{
	/// <summary>
	/// MapObject representing a colored polygon
	/// </summary>
	internal class MapObjectPolygon : MapObjectShape
	{
		public MapObjectPolygon(MapView pView) : base(pView)
		{
			m_handles = new List<MapObjectHandle>();
			m_vertices = new List<Point>();
			m_nodes = new List<PointF>();
			m_bEditing = false;
			bool bCompleted = false;

			try
			{
				// Construct_ creates the shared edit pens on first use; if it or the Selectable
				// assignment throws, the finally block disposes this object.
				Construct_();

				Selectable = true;

				bCompleted = true;
			}
			finally
			{
				if (bCompleted == false)
				{
					Dispose(true);
				}
			}
		}

		#region attributes

		List<MapObjectHandle>	m_handles;
		/// <summary>
		/// m_vertices and m_nodes are caches rebuilt from m_handles by CalculateNodeList_; the
		/// handles hold the actual vertex positions.
		/// </summary>
		List<Point>				m_vertices;
		List<PointF>			m_nodes;
		bool					m_bEditing;

		public List<Point> Vertices
		{
			get
			{
				// Returns the live cache list, which is cleared and refilled on each
				// recalculation, so a caller holding it sees it change.
				return m_vertices;
			}
		}

		public bool Editing
		{
			get
			{
				return m_bEditing;
			}
			set
			{
				m_bEditing = value;
			}
		}

		#endregion

		#region methods

		static Pen				ms_pEditUnderPen;
		static Pen				ms_pEditOverPen;

		public void SetVertices(List<Point> vertices)
		{
			// Old handles are detached as children and dropped before the new ones are built, so
			// the call replaces the vertices rather than appending.
			RemoveChildren_();
			m_handles.Clear();

			foreach (Point loc in vertices)
			{
				MapObjectHandle pHandle = new MapObjectHandle(View_);
				pHandle.Location = loc;
				pHandle.Visible = Selected;
				pHandle.Cursor = Cursors.SizeAll;
				pHandle.Dragged += new VoidHandler(OnHandleDragged_);
				m_handles.Add(pHandle);

				AddChild_(pHandle);
			}

			CalculateBoundingBox_();
			CalculateNodeList_();
		}

		public void AddVertex(ref System.Drawing.Point vertex)
		{
			MapObjectHandle pHandle = new MapObjectHandle(View_);

			pHandle.Location = vertex;
			// A new handle follows the current selection state, so it appears only if the polygon
			// is selected.
			pHandle.Visible = Selected;
			pHandle.Cursor = Cursors.SizeAll;

			pHandle.Dragged += new VoidHandler(OnHandleDragged_);

			m_handles.Add(pHandle);
			AddChild_(pHandle);

			CalculateBoundingBox_();
			CalculateNodeList_();
		}

		public override void Draw(Graphics pGraphics)
		{
			// With fewer than two handles there is nothing to draw.
			if (m_handles.Count > 1)
			{
				// build up a point list from our handles
				Point[] points = new Point[m_handles.Count];
				for(int i = 0; i < m_handles.Count; ++i)
				{
					System.Drawing.Point loc = m_handles[i].Location;
					points[i] = View_.BitmapToClient(ref loc);
				}

				pGraphics.SmoothingMode = SmoothingMode.AntiAlias;

				// While editing, the outline is left open and drawn twice, a wider white line
				// under a dashed black one, so it stays visible on both light and dark maps.
				if (m_bEditing)
				{
					pGraphics.DrawLines(ms_pEditUnderPen, points);
					pGraphics.DrawLines(ms_pEditOverPen, points);
				}
				else
				{
					// Two points enclose no area, so they are joined with a single line.
					if (points.Length == 2)
					{
						pGraphics.DrawLine(Pen_, points[0], points[1]);
					}
					else
					{
						pGraphics.FillPolygon(Brush_, points);
						pGraphics.DrawPolygon(Pen_, points);
					}
				}

				if (m_bEditing == false)
				{
					base.Draw(pGraphics);
				}
			}
		}

		public override bool Intersects(ref System.Drawing.Point clientPt, ref System.Drawing.Point bitmapPt)
		{
			if (base.Intersects(ref clientPt, ref bitmapPt))
			{
				// if it intersects the bounding rectangle defined by these points,
				// then see if the point actually falls inside the shape
				if (PointInPolygon_(ref bitmapPt))
					return true;
			}

			return false;
		}

		#endregion

		#region event handlers

		public event VoidHandler VertexChanged;

		void OnHandleDragged_()
		{
			CalculateBoundingBox_();
			CalculateNodeList_();
		}

		protected override void OnSelectedChanged_()
		{
			foreach (MapObjectHandle pHandle in m_handles)
			{
				pHandle.Visible = Selected;
			}

			base.OnSelectedChanged_();
		}

		protected override void OnBoundingRectangleChanged_(ref System.Drawing.Rectangle oldBounds, ref System.Drawing.Rectangle newBounds)
		{
			base.OnBoundingRectangleChanged_(ref oldBounds, ref newBounds);

			// Keeps the node caches current whenever the bounding rectangle changes.
			CalculateNodeList_();
		}

		#endregion

		#region private methods

		/// <summary>
		/// Constructor code.
		/// </summary>
		private void Construct_()
		{
			if (ms_pEditOverPen == null)
			{
				// Both pens are static and created once, with the over pen's null check guarding
				// the pair.
				ms_pEditOverPen = new Pen(Color.FromArgb(200, Color.Black), 1.5F);
				ms_pEditUnderPen = new Pen(Color.FromArgb(200, Color.White), 2.5F);

				// Dash lengths are multiples of the pen width, so 10 on and 10 off gives 15-pixel
				// dashes and gaps at width 1.5.
				float[] f = {10F, 10F};
				ms_pEditOverPen.DashPattern = f;
			}
		}

		/// <summary>
		/// Destructor code.
		/// </summary>
		private void Destruct_()
		{
		}

		private void CalculateBoundingBox_()
		{
			// No handles yield an empty rectangle at the origin, set through the property rather
			// than SetBoundingRectangle_.
			if (m_handles.Count == 0)
			{
				Rectangle rect = new Rectangle(0, 0, 0, 0);
				BoundingRectangle = rect;
			}
			else
			{
				int left = m_handles[0].Location.X;
				int top = m_handles[0].Location.Y;
				int right = left;
				int bottom = top;

				foreach (MapObjectHandle pHandle in m_handles)
				{
					System.Drawing.Point loc = pHandle.Location;

					left = Math.Min(left, loc.X);
					top = Math.Min(top, loc.Y);

					right = Math.Max(right, loc.X);
					bottom = Math.Max(bottom, loc.Y);
				}

				// Example: handles at (10,5), (30,20) and (15,40) give a rectangle at (10,5) of
				// size 20×35.
				Rectangle rect = new Rectangle(left, top, right - left, bottom - top);
				SetBoundingRectangle_(ref rect);
			}
		}

		private void CalculateNodeList_()
		{
			m_nodes.Clear();
			m_vertices.Clear();

			if (m_handles.Count != 0)
			{
				m_nodes.Capacity = m_handles.Count;
				m_vertices.Capacity = m_handles.Count;

				foreach (MapObjectHandle pHandle in m_handles)
				{
					System.Drawing.Point pt = pHandle.Location;

					m_vertices.Add(pt);
					PointF ptf = new PointF(pt.X, pt.Y);
					m_nodes.Add(ptf);
				}

				// VertexChanged fires only when at least one handle exists; a recalculation with
				// no handles does not raise it.
				if (VertexChanged != null)
					VertexChanged();
			}
		}

		/// <summary>
		/// Crossing-number test with a ray running right from the point: each edge that straddles
		/// the point's y and meets that line to the right of the point flips inside. For the square
		/// (0,0),(10,0),(10,10),(0,10) and point (5,5), only the edge at x 10 qualifies, so the
		/// result is true.
		/// </summary>
		private bool PointInPolygon_(ref System.Drawing.Point point)
		{
			if (m_handles.Count < 3)
				return false;

			PointF ptf = new PointF(point.X, point.Y);

			bool inside = false;
			PointF ptOld = m_nodes[m_nodes.Count - 1];
			foreach(PointF pt in m_nodes)
			{
				bool pt_above = pt.Y > point.Y;
				bool old_above = ptOld.Y > point.Y;

				if (pt_above != old_above)
				{
					double q = (double)(float)point.Y - pt.Y;

					double l = ((double)ptOld.X - pt.X) * q;
					// m is never zero here, because the straddle check means the edge's two ends
					// differ in y.
					double m = (double)ptOld.Y - pt.Y;

					// u is the x offset from pt to where the edge crosses the horizontal line
					// through the point.
					double u = l / m;

					if (ptf.X < (pt.X + u))
						inside = !inside;
				}

				ptOld = pt;
			}
			return inside;
		}

		#endregion

		#region IDisposable members

		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		#endregion
	}
}
