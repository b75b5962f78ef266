/*
 * Draws and hit-tests an ellipse that fits inside the inherited bounding rectangle. Draw maps the
 * rectangle's two opposite corners from bitmap to client coordinates and, when the object is
 * selected, outlines that box with a translucent gray pen. It then fills and strokes the ellipse
 * and finishes with the base draw. Intersects accepts a point only if the base test passes and the
 * bitmap point also lies inside the ellipse, which is measured in bitmap coordinates.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using CommonSystem;
using Owl;

namespace GuiClr.Maps
{
	/// <summary>
	/// Summary description for MapObjectEllipse.
	/// </summary>
	public class MapObjectEllipse : MapObjectBoundShape
	{
		#region constructor/destructor
		public MapObjectEllipse(MapView pView)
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

		private void Destruct_()
		{
		}
		#endregion

		public override void Draw(DrawingContext drawingContext)
		{
			Rect r;
			double xRadius;
			double yRadius;
			System.Windows.Point c;

			System.Drawing.Rectangle bounds = BoundingRectangle;

			System.Drawing.Point pt = new System.Drawing.Point(bounds.Left, bounds.Top);
			System.Drawing.Point p1 = View_.BitmapToClient(ref pt);

			pt = new System.Drawing.Point(bounds.Right, bounds.Bottom);
			System.Drawing.Point p2 = View_.BitmapToClient(ref pt);

			// The corners are converted separately and normalized with Min and Abs, so a mapping
			// that flips an axis still gives a positive size; p1 (50,40) and p2 (10,20) give
			// Rect(10,20,40,20).
			r = new Rect((double)Math.Min(p1.X, p2.X), (double)Math.Min(p1.Y, p2.Y), Math.Abs(p2.X - p1.X), Math.Abs(p2.Y - p1.Y));
			if (Selected)
			{
				drawingContext.DrawRectangle(null, ms_pBoundingBoxPen, r);
			}

			xRadius = r.Width * 0.5;
			yRadius = r.Height * 0.5;
			c = new System.Windows.Point(r.Left + xRadius, r.Top + yRadius);

			drawingContext.DrawEllipse(Brush_, Pen_, c, xRadius, yRadius);

			base.Draw(drawingContext);
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Intersects(ref System.Drawing.Point clientPt, ref System.Drawing.Point bitmapPt)
		{
			if (!(base.Intersects(ref clientPt, ref bitmapPt)))
			{
				return false;
			}

			System.Drawing.Rectangle bounds = BoundingRectangle;

			double xRadius = bounds.Width * 0.5;

			double yRadius = bounds.Height * 0.5;

			double xProjection = (-(bounds.Left + xRadius) + bitmapPt.X);

			double yProjection = (-(bounds.Top + yRadius) + bitmapPt.Y);

			// The vertical offset must be under the ellipse's half-height at this horizontal
			// offset, yRadius times sin(acos(|dx|/xRadius)). For bounds (0,0,20,10) and point
			// (15,5): dx=5, dy=0, acos(0.5)=60°, and the limit is 5×0.866≈4.33, so the point hits.
			// When |dx| exceeds xRadius, Acos gives NaN and the comparison is false.
			return Math.Abs(yProjection) < (Math.Sin(Math.Acos(Math.Abs(xProjection) / xRadius)) * yRadius);
		}

		#region implementation
		private void Construct_()
		{
			// The field belongs to the instance, so each ellipse builds its own pen on first
			// construction. It is gray at alpha 150 and 1 unit wide.
			if (ms_pBoundingBoxPen == null)
			{
				var color2 = System.Windows.Media.Color.FromArgb(150, System.Windows.Media.Colors.Gray.R, System.Windows.Media.Colors.Gray.G, System.Windows.Media.Colors.Gray.B);
				ms_pBoundingBoxPen = new System.Windows.Media.Pen(new System.Windows.Media.SolidColorBrush(color2), 1);
			}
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
		#region local types
        private System.Windows.Media.Pen ms_pBoundingBoxPen;
		#endregion
		#endregion
	}
}
