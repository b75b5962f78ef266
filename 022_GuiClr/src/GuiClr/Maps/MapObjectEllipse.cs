/*
 * Draws and hit-tests a filled, outlined ellipse that fills its inherited bounding rectangle. Draw
 * maps the rectangle's corners from bitmap to client coordinates, paints a translucent gray box
 * around it when selected, then the ellipse, then lets the base class draw. Intersects first asks
 * the base class and then applies the ellipse equation in bitmap coordinates.
 */
using System;

using System.Drawing;
using System.Drawing.Drawing2D;

namespace GuiClr.Maps
{
	/// <summary>
	/// MapObject representing a colored ellipse
	/// </summary>
	internal class MapObjectEllipse : MapObjectBoundShape
	{
		public MapObjectEllipse(MapView pView) : base(pView)
		{
			// bCompleted is set only after the pen exists, so if creating it throws, the finally
			// block disposes the half-built object before the exception leaves the constructor.
			bool bCompleted = false;

			try{
				if (ms_pBoundingBoxPen == null)
				{
					Color gray = Color.Gray;
					// Alpha 150 of 255 makes the selection outline semi-transparent gray.
					ms_pBoundingBoxPen = new System.Drawing.Pen(Color.FromArgb(150, gray));
				}

				bCompleted = true;
			}
			finally{
				if (bCompleted == false)
				{
					Dispose(true);
				}
			}
		}

		private Pen ms_pBoundingBoxPen;

		/// <summary>
		/// Constructor code.
		/// </summary>
		private void Construct_()
		{
			if (ms_pBoundingBoxPen == null)
			{
				Color gray = Color.Gray;
				ms_pBoundingBoxPen = new System.Drawing.Pen(Color.FromArgb(150, gray));
			}
		}

		/// <summary>
		/// Destructor code.
		/// </summary>
		private void Destruct_()
		{
		}

		#region methods

		public override void Draw(Graphics pGraphics)
		{
			Rectangle loc = BoundingRectangle;

			Point pt1 = new Point(loc.Left, loc.Top);
			pt1 = View_.BitmapToClient(ref pt1);

			Point pt2 = new Point(loc.Right, loc.Bottom);
			pt2 = View_.BitmapToClient(ref pt2);

			// Min and Abs normalise the mapped corners so the rectangle keeps a non-negative width
			// and height even if the mapping reverses an axis.
			Rectangle rect = new Rectangle(
				Math.Min(pt1.X, pt2.X), Math.Min(pt1.Y, pt2.Y),
				Math.Abs(pt2.X - pt1.X), Math.Abs(pt2.Y - pt1.Y));

			pGraphics.SmoothingMode = SmoothingMode.AntiAlias;

			// The selection box is drawn before the ellipse so the fill and outline sit on top of
			// it.
			if (Selected)
			{
				pGraphics.DrawRectangle(ms_pBoundingBoxPen, rect);
			}

			// draw the ellipse
			pGraphics.FillEllipse(Brush_, rect);
			pGraphics.DrawEllipse(Pen_, rect);

			base.Draw(pGraphics);
		}

		public override bool Intersects(ref System.Drawing.Point clientPt, ref System.Drawing.Point bitmapPt)
		{
			if (base.Intersects(ref clientPt, ref bitmapPt) == false)
				return false;

			// get width and height
			Rectangle brect = BoundingRectangle;
			double w = brect.Width * 0.5;
			double h = brect.Height * 0.5;

			// calculate the distance from the center
			double fcx_ = bitmapPt.X;
			double fdx = Math.Abs(fcx_ - (brect.Left + w));
			double fcy_ = bitmapPt.Y;
			double fdy = Math.Abs(fcy_ - (brect.Top + h));

			// Inside means fdy is below h·sqrt(1-(fdx/w)²), the ellipse's half-height at offset
			// fdx. With a 100×50 box (w 50, h 25), fdx 25 gives sin(acos 0.5)=0.866, a limit of
			// 21.65, so fdy 0 hits; fdx 40 with fdy 15 lies exactly on the edge and misses. If fdx
			// exceeds w, Acos returns NaN and the comparison is false.
			if(fdy < Math.Sin(Math.Acos(fdx / w)) * h)
				return true;
			else
				return false;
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
