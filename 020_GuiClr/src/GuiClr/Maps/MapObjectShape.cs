/*
 * Supplies shared rendering state for map shapes: pens and brushes for the normal, hot and
 * selected states, and a centred label with an outline. Pen_ and Brush_ pick the state's object,
 * and a flashing shape or flashing parent overrides every state. Colour changes rebuild the pens
 * and brushes. Label and size changes rebuild the formatted text. Each change invalidates the
 * view. Draw relies on text built by UpdateFonts_, which is the only place that assigns it.
 */
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Media;

namespace GuiClr.Maps
{
	public abstract class MapObjectShape : MapObject
	{
		#region Construction
		public MapObjectShape(MapView pView)
      : base(pView)
		{
			try
			{
				Construct_();

                
				// The initial pens are opaque. The fills reuse the same RGB at alpha 50 normal,
				// 125 selected and 80 hot, so the map beneath stays visible.
				Color viewColour = Color.FromArgb(255, ms_iconDefaultColor.R, ms_iconDefaultColor.G, ms_iconDefaultColor.B);
				m_pViewPen = new Pen(new SolidColorBrush(viewColour), 1.0F);

				Color viewSelectedColour = Color.FromArgb(255, ms_iconDefaultColor.R, ms_iconDefaultColor.G, ms_iconDefaultColor.B);
				m_pViewSelectedPen = new Pen(new SolidColorBrush(viewSelectedColour), 2.0F);

				Color viewHotColour = Color.FromArgb(255, ms_iconDefaultColor.R, ms_iconDefaultColor.G, ms_iconDefaultColor.B);
				m_pViewHotPen = new Pen(new SolidColorBrush(viewHotColour), 2.0F);

				Color brushColour = Color.FromArgb(50, ms_iconDefaultColor.R, ms_iconDefaultColor.G, ms_iconDefaultColor.B);
				m_pViewBrush = new SolidColorBrush(brushColour);

				Color selectedBrushColour = Color.FromArgb(125, ms_iconDefaultColor.R, ms_iconDefaultColor.G, ms_iconDefaultColor.B);
				m_pViewSelectedBrush = new SolidColorBrush(selectedBrushColour);

				Color hotBrushColour = Color.FromArgb(80, ms_iconDefaultColor.R, ms_iconDefaultColor.G, ms_iconDefaultColor.B);
				m_pViewHotBrush = new SolidColorBrush(hotBrushColour);
			}
			catch
			{
				// If setup fails, the base class is disposed before the exception is rethrown.
				base.Dispose(true);
				throw;
			}
		}

		static MapObjectShape()
		{
			// The typeface is loaded once for the type and shared by every instance's label text.
			ms_typeFace = GuiClr.Res.ResourceCache.GetTypeface(GuiClr.Res.Typefaces.Default);
		}

		private void Construct_()
		{
		}

		private void Destruct_()
		{
		}
		#endregion

		#region Disposal
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool bDisposing)
		{
			try
			{
				if (bDisposing)
				{
					Destruct_();
				}
				else
				{
					Destruct_();
				}
			}
			finally
			{
				// Base disposal runs even if the teardown above throws.
				base.Dispose(bDisposing);
			}
		}
		#endregion

		#region Operations
		public override void Draw(DrawingContext drawingContext)
		{
			// An empty or null label draws nothing, which also avoids touching text that has not
			// been built.
			if (string.IsNullOrEmpty(Label))
				return;

			System.Drawing.Rectangle r = BoundingRectangle;
			System.Drawing.Point ptMin = new System.Drawing.Point(r.Left, r.Top);
			System.Drawing.Point ptMax = new System.Drawing.Point(r.Right, r.Bottom);
			ptMin = View_.BitmapToClient(ref ptMin);
			ptMax = View_.BitmapToClient(ref ptMax);

			Rect bounds = new Rect(ptMin.X, ptMin.Y, ptMax.X - ptMin.X, ptMax.Y - ptMin.Y);

			// This centres the text in the client-space bounds. For a 100-wide box and 40-wide
			// text, xOffset=30; text wider than the box gives a negative offset.
			double xOffset = (bounds.Width - m_baseFont.Width) / 2;
			double x = bounds.Left + xOffset;
			double yOffset = (bounds.Height - m_baseFont.Height) / 2;
			double y = bounds.Top + yOffset;

			Point pt1 = new Point(x - 1, y);
			// The black copy is drawn at four one-pixel offsets before the white copy is drawn on
			// top. This gives the label an outline that stays readable over any map colour.
			drawingContext.DrawText(m_borderFont, pt1);
			Point pt2 = new Point(x + 1, y);
			drawingContext.DrawText(m_borderFont, pt2);
			Point pt3 = new Point(x, y - 1);

			drawingContext.DrawText(m_borderFont, pt3);
			Point pt4 = new Point(x, y + 1);
			drawingContext.DrawText(m_borderFont, pt4);
			Point pt5 = new Point(x, y);
			drawingContext.DrawText(m_baseFont, pt5);
		}

		protected System.Windows.Media.Pen Pen_
		{
			get
			{
				// Flashing on this shape or its parent wins first, then Selected, then Hot, then
				// the normal pen.
				if (Flashing == false && (Parent == null || Parent.Flashing == false))
					return (Selected ? m_pViewSelectedPen : (Hot ? m_pViewHotPen : m_pViewPen));
				else
					return ms_pFlashingPen;
			}
		}
		protected System.Windows.Media.SolidColorBrush Brush_
		{
			get
			{
				// Brushes follow the same priority as Pen_.
				if (Flashing == false && (Parent == null || Parent.Flashing == false))
					return (Selected ? m_pViewSelectedBrush : (Hot ? m_pViewHotBrush : m_pViewBrush));
				else
					return ms_pFlashingBrush;
			}
		}

		protected override void OnSelectedChanged_()
		{
			base.OnSelectedChanged_();
			View_.Invalidate(false);
		}

		protected override void OnHotChanged_()
		{
			base.OnHotChanged_();
			View_.Invalidate(false);
		}

		protected override void OnLabelChanged_()
		{
			// The label text is rebuilt before invalidating, so the repaint draws the new text.
			UpdateFonts_();
			View_.Invalidate(false);
		}

		protected override void OnSizeChanged_()
		{
			UpdateFonts_();
			View_.Invalidate(false);
		}

		protected override void OnColourChanged_()
		{
			Color colour = Colour;
			UpdatePensAndBrushes_(colour);
			View_.Invalidate(false);
		}

		protected void UpdateFonts_()
		{
			double fontSize = GetFontSize_();
      
			System.Drawing.Rectangle r = BoundingRectangle;
			System.Drawing.Point ptMin = new System.Drawing.Point(r.Left, r.Top);
			System.Drawing.Point ptMax = new System.Drawing.Point(r.Right, r.Bottom);
			ptMin = View_.BitmapToClient(ref ptMin);
			ptMax = View_.BitmapToClient(ref ptMax);
			// The width is measured in client pixels, so the text limit follows the on-screen size
			// of the shape.
			int maxWidth = ptMax.X - ptMin.X;

			Color strokeColor = Colors.Black;
			Color sourceColor = Colors.White;
			string sLabel = (Label ?? "");

			m_baseFont = new FormattedText(
						 sLabel,  //text to render
						 System.Globalization.CultureInfo.CurrentCulture,
						 FlowDirection.LeftToRight,
						 ms_typeFace,
						 fontSize,
						 new SolidColorBrush(sourceColor));

			// Each text is limited to one line at the box width, so a long label is cut off rather
			// than wrapped.
			m_baseFont.MaxLineCount = 1;
			m_baseFont.MaxTextWidth = maxWidth;

			m_borderFont = new FormattedText(
							sLabel,  //text to render
							System.Globalization.CultureInfo.CurrentCulture,
							FlowDirection.LeftToRight,
							ms_typeFace,
							fontSize,
							new SolidColorBrush(strokeColor));

			m_borderFont.MaxLineCount = 1;
			m_borderFont.MaxTextWidth = maxWidth;
		}

		protected void UpdatePensAndBrushes_(Color colour)
		{
			// The pens take the colour with its own alpha, while the brushes below replace that
			// alpha with the fixed fill levels.
			m_pViewPen = new Pen(new SolidColorBrush(colour), 1.0F);
			m_pViewSelectedPen = new Pen(new SolidColorBrush(colour), 2.0F);
			m_pViewHotPen = new Pen(new SolidColorBrush(colour), 2.0F);

			Color brushColour = Color.FromArgb(50, colour.R, colour.G, colour.B);
			m_pViewBrush = new SolidColorBrush(brushColour);

			Color selectedBrushColour = Color.FromArgb(125, colour.R, colour.G, colour.B);
			m_pViewSelectedBrush = new SolidColorBrush(selectedBrushColour);

			Color hotBrushColour = Color.FromArgb(80, colour.R, colour.G, colour.B);
			m_pViewHotBrush = new SolidColorBrush(hotBrushColour);
		}
		#endregion

		#region Data
		private FormattedText m_baseFont, m_borderFont;
		private static Typeface ms_typeFace;
		private SolidColorBrush m_pViewBrush;
		private SolidColorBrush m_pViewHotBrush;
		private SolidColorBrush m_pViewSelectedBrush;
		private Pen m_pViewPen;
		private Pen m_pViewHotPen;
		private Pen m_pViewSelectedPen;
		#endregion
	};
}
