/*
 * Draws a filled, outlined rectangle over the object's bounding rectangle, mapped from bitmap to
 * client coordinates, and then lets the base class draw on top. Hit testing is left to the base
 * class.
 */
using System;

using System.Drawing;

namespace GuiClr.Maps
{
	/// <summary>
	/// MapObject representing a colored rectangle
	/// </summary>
	internal class MapObjectRectangle : MapObjectBoundShape
	{
		public MapObjectRectangle(MapView pView) : base(pView)
		{
		}

		/// <summary>
		/// Constructor code.
		/// </summary>
		private void Construct_()
		{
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

			// Min and Abs keep a non-negative size whatever order the mapped corners come in.
			Rectangle rect = new Rectangle(
				Math.Min(pt1.X, pt2.X), Math.Min(pt1.Y, pt2.Y),
				Math.Abs(pt2.X - pt1.X), Math.Abs(pt2.Y - pt1.Y));

			pGraphics.FillRectangle(Brush_, rect);
			pGraphics.DrawRectangle(Pen_, rect);

			base.Draw(pGraphics);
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
