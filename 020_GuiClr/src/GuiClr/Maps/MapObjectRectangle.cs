/*
 * Draws a rectangle map object that fills its inherited bounding rectangle. Draw converts the two
 * opposite corners from bitmap to client coordinates and builds a normalized rect from them. It
 * fills and strokes that rect with the shape's brush and pen, then lets the base class draw. The
 * construction and release hooks are empty, so disposal only forwards to the base.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using CommonSystem;
using Owl;

namespace GuiClr.Maps
{
	/// <summary>
	/// Summary description for MapObjectRectangle.
	/// </summary>
	public class MapObjectRectangle : MapObjectBoundShape
	{
		#region constructor/destructor
		public MapObjectRectangle(MapView pView)
			: base(pView)
		{
			try
			{
				Construct_();
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		private void Construct_()
		{
		}

		private void Destruct_()
		{
		}
		#endregion

		public override void Draw(DrawingContext drawingContext)
		{
			Rect r;
			System.Drawing.Rectangle bounds = BoundingRectangle;

			System.Drawing.Point pt = new System.Drawing.Point(bounds.Left, bounds.Top);
			System.Drawing.Point p1 = View_.BitmapToClient(ref pt);

			pt = new System.Drawing.Point(bounds.Right, bounds.Bottom);
			System.Drawing.Point p2 = View_.BitmapToClient(ref pt);

			// Min and Abs keep the size positive when the mapping flips an axis; client corners
			// (30,10) and (5,40) give Rect(5,10,25,30).
			r = new Rect((double)Math.Min(p1.X, p2.X), (double)Math.Min(p1.Y, p2.Y), Math.Abs(p2.X - p1.X), Math.Abs(p2.Y - p1.Y));
			drawingContext.DrawRectangle(Brush_, Pen_, r);

			base.Draw(drawingContext);
		}
		#region implementation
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
			// The base dispose runs in a finally block, so it still happens if the local release
			// throws.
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

		#endregion
	}
}
