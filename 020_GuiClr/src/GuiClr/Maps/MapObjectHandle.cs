/*
 * Provides a small square drag target that is drawn and hit-tested at its Location, which is
 * converted to client coordinates through the view. The target cannot be selected. Hit testing
 * uses a 12×12 box around the point, larger than the 8×8 square drawn, so it is easier to grab.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace GuiClr.Maps
{
	public class MapObjectHandle : MapObject
	{
		#region Properties
		public override Cursor Cursor
		{
			// The stored cursor is returned only when the Module1.HasCursor check on it passes;
			// otherwise the base cursor is used.
			get { return (global::Module1.HasCursor(ref m_pCursor) ? m_pCursor : base.Cursor); }
			set { m_pCursor = value; }
		}

		public bool Circle
		{
			get { return m_bCircle; }
			set { m_bCircle = value; }
		}
		#endregion

		#region Construction
		public MapObjectHandle(MapView pView)
      : base(pView)
		{
			m_bCircle = false;

			try
			{
				// Handles are kept out of selection, so clicking one drags it without changing
				// which shape is selected.
				Selectable = false;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		#endregion

		#region Data
		private Cursor m_pCursor;
		private bool m_bCircle;
		#endregion

		#region Operations
		public override void Draw(DrawingContext drawingContext)
		{
			System.Drawing.Point pt = Location;
			pt = View_.BitmapToClient(ref pt);
			// The square is centred on the point: a 4-unit offset on each side of an 8-unit
			// square.
			Rect r = new Rect(pt.X - 4, pt.Y - 4, 8, 8);

			if (m_bCircle == false)
				drawingContext.DrawRectangle(Brushes.Black, new System.Windows.Media.Pen(Brushes.White, 1.0), r);
			else
				drawingContext.DrawRectangle(Brushes.Black, new System.Windows.Media.Pen(Brushes.White, 1.0), r);
		}

		public override bool Intersects(ref System.Drawing.Point clientPt, ref System.Drawing.Point bitmapPt)
		{
			System.Drawing.Point pt = Location;
			pt = View_.BitmapToClient(ref pt);
			// The box spans 6 units on each side of the point, so a click at (10,10) hits a handle
			// drawn at (15,15).
			return new System.Drawing.Rectangle(pt.X - 6, pt.Y - 6, 12, 12).Contains(clientPt);
		}
		#endregion
	};
}
