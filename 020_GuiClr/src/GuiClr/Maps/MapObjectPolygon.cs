/*
 * Keeps a polygon map object as one draggable handle child per vertex, and keeps derived state in
 * step with those handles. SetVertices and AddVertex create handles, then recompute the bounding
 * box and rebuild the integer vertex list and float node list. Dragging a handle repeats those two
 * steps, and a rebuild with at least one handle raises VertexChanged. Draw maps handle locations
 * to client coordinates and renders one of three things: an open dashed path while editing, a
 * single line for two points, or a closed filled path otherwise. Hit tests use even-odd ray
 * crossing over the float nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using CommonSystem;
using Owl;

namespace GuiClr.Maps
{
	/// <summary>
	/// Summary description for MapObjectPolygon.
	/// </summary>
	public class MapObjectPolygon : MapObjectShape
	{
		#region constructor/destructor
		public MapObjectPolygon(MapView pView)
			: base(pView)
		{
			m_handles = new List<MapObjectHandle>();
			m_vertices = new List<System.Drawing.Point>();
			m_nodes = new List<System.Drawing.PointF>();
			m_bEditing = false;
			try
			{
				Construct_();
				Selectable = true;
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		private void Destruct_()
		{
		}
		#endregion

		public void SetVertices(List<System.Drawing.Point> vertices)
		{
			// The old handles are detached from the child list before m_handles is cleared, so no
			// stale handle stays drawn or hit-tested.
			RemoveChildren_();

			m_handles.Clear();

			MapObjectHandle rObjHandle;
			foreach (System.Drawing.Point point in vertices)
			{
				rObjHandle = new MapObjectHandle(View_);

				rObjHandle.Location = point;

				// A new handle is visible only if the polygon is already selected; after that,
				// OnSelectedChanged_ keeps them in step.
				rObjHandle.Visible = Selected;

				rObjHandle.Cursor = Cursors.SizeAll;

				// Every handle reports drags here, so moving any vertex recomputes the bounds and
				// the node list.
				rObjHandle.Dragged += new VoidHandler(OnHandleDragged_);

				m_handles.Add(rObjHandle);

				AddChild_(rObjHandle);
			}

			// The bounds and nodes are both derived from m_handles, and the Vertices list is
			// filled only by CalculateNodeList_.
			CalculateBoundingBox_();

			CalculateNodeList_();
		}

		public void AddVertex(ref System.Drawing.Point vertex)
		{
			MapObjectHandle rObjHandle = new MapObjectHandle(View_);

			rObjHandle.Location = vertex;

			rObjHandle.Visible = Selected;

			rObjHandle.Cursor = Cursors.SizeAll;

			rObjHandle.Dragged += new VoidHandler(OnHandleDragged_);

			m_handles.Add(rObjHandle);

			AddChild_(rObjHandle);

			CalculateBoundingBox_();

			CalculateNodeList_();
		}

		/// <summary>
		/// Returns the live list that CalculateNodeList_ clears and refills, so any caller edits
		/// are lost at the next rebuild.
		/// </summary>
		public List<System.Drawing.Point> Vertices
		{
			get
			{
				return m_vertices;
			}
		}

		public event VoidHandler VertexChanged;

		protected void raise_VertexChanged()
		{
			VoidHandler handler = this.VertexChanged;
			if (handler != null)
			{
				handler();
			}
		}

		public bool Editing
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return m_bEditing;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				m_bEditing = value;
			}
		}

		public override void Draw(DrawingContext drawingContext)
		{
			// Drawing needs at least two handles; with zero or one, only the base draw below can
			// run.
			if ((-1 + m_handles.Count) > 0)
			{
				// Despite its name, the array holds client coordinates produced by BitmapToClient.
				System.Drawing.Point[] bitmapPoints = new System.Drawing.Point[m_handles.Count];

				int i = 0;
				if (i < m_handles.Count)
				{
					do
					{
						ref System.Drawing.Point clientPoint = ref bitmapPoints[i];

						System.Drawing.Point location = m_handles[i].Location;
						clientPoint = View_.BitmapToClient(ref location);

						i = i + 1;
					}
					while (i < m_handles.Count);
				}

				// While editing, the path stays open and has no fill. It is drawn twice: a
				// 2.5-wide white under pen and then a dashed 1.5-wide black over pen on top, so
				// the outline shows on both light and dark maps.
				if (m_bEditing)
				{
					PathGeometry pathGeom = new PathGeometry();

					PathFigure pathFigure = new PathFigure();

					var nativeStart = new System.Windows.Point(bitmapPoints[0].X, bitmapPoints[0].Y);
					pathFigure.StartPoint = nativeStart;
					int i2 = 1;
					if (i2 < bitmapPoints.Length)
					{
						do
						{
							System.Windows.Point nativePt2 = new System.Windows.Point(bitmapPoints[i2].X, bitmapPoints[i2].Y);
							pathFigure.Segments.Add(new LineSegment(nativePt2, true));

							i2 = i2 + 1;
						}
						while (i2 < bitmapPoints.Length);
					}

					pathGeom.Figures.Add(pathFigure);

					drawingContext.DrawGeometry(null, ms_pEditUnderPen, pathGeom);

					drawingContext.DrawGeometry(null, ms_pEditOverPen, pathGeom);
				}
				else
				{
					// Exactly two points form a plain line, because there is no area to fill.
					if (2 == bitmapPoints.Length)
					{
						System.Windows.Point pt2 = new System.Windows.Point(bitmapPoints[1].X, bitmapPoints[1].Y);

						System.Windows.Point pt1 = new System.Windows.Point(bitmapPoints[0].X, bitmapPoints[0].Y);

						drawingContext.DrawLine(Pen_, pt1, pt2);
					}
					else
					{
						PathGeometry pathGeom2 = new System.Windows.Media.PathGeometry();

						PathFigure pathFigure2 = new System.Windows.Media.PathFigure();

						System.Windows.Point nativeStart2 = new System.Windows.Point(bitmapPoints[0].X, bitmapPoints[0].Y);

						pathFigure2.StartPoint = nativeStart2;

						int i3 = 1;
						if (i3 < bitmapPoints.Length)
						{
							do
							{
								System.Windows.Point nativePt3 = new System.Windows.Point(bitmapPoints[i3].X, bitmapPoints[i3].Y);
								pathFigure2.Segments.Add(new LineSegment(nativePt3, true));

								i3 = i3 + 1;
							}
							while (i3 < bitmapPoints.Length);
						}

						// This extra segment back to the first point closes the figure before it
						// is filled.
						System.Windows.Point p1 = new System.Windows.Point(bitmapPoints[0].X, bitmapPoints[0].Y);

						pathFigure2.Segments.Add(new LineSegment(p1, true));

						pathGeom2.Figures.Add(pathFigure2);

						drawingContext.DrawGeometry(Brush_, Pen_, pathGeom2);
					}
				}
			}

			// The base decoration is skipped while editing, leaving only the dashed outline.
			if (!(m_bEditing))
			{
				base.Draw(drawingContext);
			}
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Intersects(ref System.Drawing.Point clientPt, ref System.Drawing.Point bitmapPt)
		{
			if (!(base.Intersects(ref clientPt, ref bitmapPt)))
			{
				return false;
			}

			return PointInPolygon_(ref bitmapPt);
		}

		protected override void OnSelectedChanged_()
		{
			// Handle visibility follows the selection, so vertices can be dragged only while the
			// polygon is selected.
			foreach (MapObjectHandle handle in m_handles)
			{
				handle.Visible = Selected;
			}

			base.OnSelectedChanged_();
		}

		protected override void OnBoundingRectangleChanged_(ref System.Drawing.Rectangle oldBounds, ref System.Drawing.Rectangle newBounds)
		{
			base.OnBoundingRectangleChanged_(ref oldBounds, ref newBounds);

			// The node list is rebuilt after any bounds change, so hit tests use the current
			// handle locations.
			CalculateNodeList_();
		}
		#region implementation
		private void Construct_()
		{
			// The pens are static and shared by all polygons. Both are created together when the
			// over pen is unset, so checking one pen covers both.
			if (Module1.IsPenNull(ref ms_pEditOverPen))
			{
				ms_pEditOverPen = new System.Windows.Media.Pen(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(200, 0, 0, 0)), 1.5);

				ms_pEditUnderPen = new System.Windows.Media.Pen(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(200, 255, 255, 255)), 2.5);
				// In WPF the dash lengths scale with pen thickness, so this gives equal dashes and
				// gaps of 10 thicknesses each.
				System.Windows.Media.DashStyle dashStyle = new System.Windows.Media.DashStyle(new double[] { 10, 10 }, 0);
				ms_pEditOverPen.DashStyle = dashStyle;
			}
		}

		private void OnHandleDragged_()
		{
			CalculateBoundingBox_();

			CalculateNodeList_();
		}

		private void CalculateBoundingBox_()
		{
			// With no handles the bounds collapse to an empty rect, and UpdateFonts_ is not
			// called.
			if (m_handles.Count == 0)
			{
				System.Drawing.Rectangle zeroRect = new System.Drawing.Rectangle(0, 0, 0, 0);
				BoundingRectangle = zeroRect;
			}
			else
			{
				// Each extreme starts at the first handle and is then widened per handle. For
				// handles (10,5), (30,2) and (20,8), this gives left 10, top 2, right 30 and
				// bottom 8, so the bounds are Rect(10,2,20,6).
				System.Drawing.Point top = m_handles[0].Location;

				System.Drawing.Point left = m_handles[0].Location;

				System.Drawing.Point bottom = m_handles[0].Location;

				System.Drawing.Point right = m_handles[0].Location;
				foreach (MapObjectHandle handle in m_handles)
				{
					System.Drawing.Point loc = handle.Location;

					top.Y = Math.Min(top.Y, loc.Y);

					left.X = Math.Min(left.X, loc.X);

					bottom.Y = Math.Max(bottom.Y, loc.Y);

					right.X = Math.Max(right.X, loc.X);
				}

				System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(left.X, top.Y, right.X - left.X, bottom.Y - top.Y);
				SetBoundingRectangle_(ref bounds);
				UpdateFonts_();
			}
		}

		private void CalculateNodeList_()
		{
			// Both lists are emptied first, so when no handles remain, Vertices and the nodes are
			// empty and no event fires.
			m_nodes.Clear();
			m_vertices.Clear();

			if (m_handles.Count != 0)
			{
				m_nodes.Capacity = m_handles.Count;
				m_vertices.Capacity = m_handles.Count;

				foreach (MapObjectHandle handle in m_handles)
				{
					System.Drawing.Point bitmapPoint = handle.Location;

					System.Drawing.Point point = bitmapPoint;

					m_vertices.Add(bitmapPoint);

					var bitmapNode = new System.Drawing.PointF(point.X, point.Y);

					m_nodes.Add(bitmapNode);
				}

				raise_VertexChanged();
			}
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		private bool PointInPolygon_(ref System.Drawing.Point point)
		{
			// Fewer than two handles can enclose nothing, so the point misses.
			if ((m_handles.Count - 2) < 0)
			{
				return false;
			}

			PointF nodeA;
			// nodeB starts at the last node, so the first edge tested is the closing edge from
			// last to first.
			PointF nodeB = m_nodes[m_nodes.Count - 1];

			bool oddNodes = false;

			foreach (PointF item in m_nodes)
			{
				nodeA = item;

				// The edge counts only when it crosses the point's horizontal line. The half-open
				// rule, one end below and the other at or above, counts a shared vertex once. It
				// also ensures the two Y values differ, so the division below is never by zero.
				if ((((nodeA.Y < point.Y) && (nodeB.Y >= (float)point.Y)) || ((nodeB.Y < (float)point.Y) && (nodeA.Y >= point.Y))))
				{
					// This computes the X where the edge meets the point's row and toggles parity
					// when the point lies left of it. For the square (0,0),(10,0),(10,10),(0,10)
					// and point (5,5), the left edge crosses at x=0 and does not toggle; the right
					// edge crosses at x=10 and does, so the result is inside.
					if ((point.X < (nodeA.X + (((float)point.Y - nodeA.Y) * (nodeB.X - nodeA.X)) / (nodeB.Y - nodeA.Y))))
					{
						oddNodes = !oddNodes;
					}
				}

				nodeB = item;
			}

			return oddNodes;
		}

		private void ReleaseManaged_()
		{
			Destruct_();
		}

		private void ReleaseUnmanaged_()
		{
			Destruct_();
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Each branch releases this object's part first, and the finally block runs the base
			// dispose even if that release throws.
			if (disposing)
			{
				try
				{
					ReleaseManaged_();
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
					ReleaseUnmanaged_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		/// <summary>
		/// The handles are the single source of vertex positions; the bounds, m_vertices and
		/// m_nodes are all rebuilt from them.
		/// </summary>
		private readonly List<MapObjectHandle> m_handles;
		private readonly List<System.Drawing.Point> m_vertices;
		/// <summary>
		/// Float copies of the vertices, used by PointInPolygon_.
		/// </summary>
		private readonly List<System.Drawing.PointF> m_nodes;
		private bool m_bEditing;
		private static System.Windows.Media.Pen ms_pEditUnderPen;
		private static System.Windows.Media.Pen ms_pEditOverPen;
		#endregion
	}
}
