using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GuiClr.Base.Helpers;

namespace GuiClr.Base.Controls
{
	/// <summary>
	/// Paints a tab strip's tabs, borders, icons, close buttons and text; Dispose releases only the
	/// two fonts, never the close-button bitmaps.
	/// </summary>
	class TabStripRenderer :
		ToolStripProfessionalRenderer,
		IDisposable
	{
		// Instance Fields of Various Types
		private          TabControl    m_pTabControl;           // Reference to the control that owns the TabStrip.
		private readonly Font          m_regularFont;           // TabStrip: regular font.
		private readonly Font          m_boldFont;              // TabStrip: bold font.
		private          Bitmap        m_pClose;                // Close button - normal.
		private          Bitmap        m_pCloseDim;             // Close button - dimmed.
		private          Bitmap        m_pCloseHot;             // Close button - highlighted.
		private          Bitmap        m_pClosePressed;         // Close button - pressed.

		// AND integers
		private static int BOTTOM_LEFT  = 0;    // The bottom left point [ButtonDrawArgs.PointList]
		private static int TOP_LEFT     = 1;    // The top left point [ButtonDrawArgs.PointList]
		private static int TOP_RIGHT    = 2;    // The top right point [ButtonDrawArgs.PointList]
		private static int BOTTOM_RIGHT = 3;    // The bottom right point [ButtonDrawArgs.PointList]

		/// <summary>
		/// A renderer for tabControl's strip, with the dialog font (bold for the selected tab)
		/// and the close button images.
		/// </summary>
		public TabStripRenderer(TabControl tabControl)
		{
			m_pTabControl   = tabControl;
			m_regularFont   = new Font(SystemFonts.DialogFont, FontStyle.Regular);
			m_boldFont      = new Font(SystemFonts.DialogFont, FontStyle.Bold);
			m_pClose        = ResourceLoader.GetBitmap("TabClose");
			m_pCloseDim     = ResourceLoader.GetBitmap("TabCloseGrey");
			m_pCloseHot     = ResourceLoader.GetBitmap("TabCloseHot");
			m_pClosePressed = ResourceLoader.GetBitmap("TabClosePressed");
		}

		#region OnRenderButtonBackground()
		/// <summary>
		/// Render the tabs.
		/// </summary>
		/// <param name="e">Tab's drawing params.</param>
		protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
		{
			// Get the underlying ToolStrip control and the button.
			ToolStrip        pControl = e.ToolStrip;
			ToolStripButton  pButton  = e.Item as ToolStripButton;
			if (pButton == null) base.OnRenderButtonBackground(e);
			else
			{
				// Get the actual measurements of the button area.
				Size      tabSize  = e.Item.Size;
				Rectangle tabRect  = new Rectangle(Point.Empty, tabSize);
				Graphics  graphics = e.Graphics;
				if (pControl != null)
				{
					// Set up the points to draw a button with the four points
					// PointList[0] (bottom-left), PointList[1] (top-left),
					// PointList[2] (top-right), and PointList[3] (bottom-right).
					Point[] PointList = new Point[4];
					Point p = new Point(0,          tabRect.Bottom); PointList[BOTTOM_LEFT]  = p;
					// The top-left X equals the button height, so the left edge slopes in by one
					// height: a 20 px tall tab starts its top edge at x = 20.
					Point q = new Point(pButton.Height, tabRect.Top   ); PointList[TOP_LEFT]     = q;
					Point r = new Point(tabRect.Right - 1, tabRect.Top   ); PointList[TOP_RIGHT]    = r;
					Point s = new Point(tabRect.Right - 1, tabRect.Bottom); PointList[BOTTOM_RIGHT] = s;


					// Set up the points to draw a polygon with the five points
					// ri0 (bottom-left), ri1 and ri2 (the bevelled top-left corner),
					// ri3 (top-right) and ri4 (bottom-right).
					Point[] ri = new Point[5];
					ri[0] = PointList[0];
						// These two points cut a 2 px bevel at the top-left corner, so the fill
						// polygon has five points while the outline keeps four.
						Point qi = new Point(PointList[1].X - 2, PointList[1].Y + 2); ri[1] = qi;
						Point pi = new Point(PointList[1].X + 2, PointList[1].Y    ); ri[2] = pi;
					ri[3] = PointList[2];
					ri[4] = PointList[3];

					// Set painting color values.
					Color           endColor         = ColorTable.MenuStripGradientEnd;
					Color           startColor       = ColorTable.MenuStripGradientBegin;
					Color           detailColorDark  = ColorTable.GripDark;
					Color           detailColorLight = ColorTable.GripLight;

					// Colours change only for unchecked tabs; a checked tab keeps the menu strip
					// gradient and full-strength grip colours.
					if (!pButton.Checked)
					{
						// Obtain the tab's object if possible.
						TabStripTab tab = e.Item as TabStripTab;
						bool flashing = false;
						// Only TabStripTab items can flash; plain ToolStripButtons never get the
						// orange fill.
						if (tab != null)
						{
							flashing = tab.Flashing;
						}

						// If flashing, paint a plain orange tab.
						if (flashing)
						{
							endColor   = Color.Orange;
							startColor = Color.Orange;
						}
						// Otherwise, if the tab is the selected tab
						else if (pButton.Selected)
						{
							// Cut down into the tabs with a gradient.
							endColor   = ColorTable.ButtonSelectedGradientBegin;
							startColor = ColorTable.ButtonSelectedGradientEnd;
						}
						else
						{
							// Slightly darkens the inactive tabs' gradients.
							endColor         = ColourHelper.AdjustColour(ref endColor,         0.90);
							startColor       = ColourHelper.AdjustColour(ref startColor,       0.90);
							detailColorDark  = ColourHelper.AdjustColour(ref detailColorDark,  0.90);
							detailColorLight = ColourHelper.AdjustColour(ref detailColorLight, 0.90);
						}
					}

					// Draw the polygon (as a button).
					using (LinearGradientBrush gradientBrush = new LinearGradientBrush(tabRect, endColor, startColor, LinearGradientMode.Vertical))
						graphics.FillPolygon(gradientBrush, ri);

					using (Pen detailPenDark = new Pen(detailColorDark))
					using (Pen detailPenLight = new Pen(detailColorLight))
					{
						// Draw all the tabs' edges

						p = PointList[0];
						// Each dark line is followed by a light line one pixel over, which gives
						// the edges their bevelled look.
						q = PointList[1]; q.Offset(-2, 2);
						graphics.DrawLine(detailPenDark, p, q);

						p.Offset(1, 0); q.Offset(1, 0);
						graphics.DrawLine(detailPenLight, p, q);

						p = PointList[1];
						p.Offset(0, 1);
						q = p; q.X++;
						graphics.DrawLine(detailPenDark, p, q);

						p.Offset(-2, 1);
						q.Offset(-2, 1);
						graphics.DrawLine(detailPenDark, p, q);

						p.Offset(2, 0); q.Offset(2, 0);
						graphics.DrawLine(detailPenLight, p, q);

						p.Offset(-2, 1); q.Offset(-2, 1);
						graphics.DrawLine(detailPenLight, p, q);

						p = PointList[1];

						q = PointList[2];
						p.Offset(2, 0); q.Offset(-2, 0);
						graphics.DrawLine(detailPenDark, p, q);

						p.Offset(0, 1); q.Offset(0, 1);
						graphics.DrawLine(detailPenLight, p, q);

						// The right edge starts 2 px below the top-right corner, matching the
						// inset of the top edge at q.
						Point P3 = new Point(PointList[2].X, PointList[2].Y + 2);
						p  = P3;
						q = PointList[3];
						graphics.DrawLine(detailPenDark, p, q);

						using (SolidBrush darkBrush = new SolidBrush(detailPenDark.Color))
						{
							Rectangle rDetailColor = new Rectangle(p.X - 1, p.Y - 1, 1, 1);
							graphics.FillRectangle(darkBrush, rDetailColor);
						}

						using (Pen pen = new Pen(ColorTable.ButtonPressedHighlight))
						{
							// Draws a light tab pressed edge.
							p.Offset(-1, 0);
							q.Offset(-1, 0);
							graphics.DrawLine(pen, p, q);

							using (SolidBrush lightBrush = new SolidBrush(pen.Color))
							{
								Rectangle rPen = new Rectangle(p.X - 1, p.Y - 1, 1, 1);
								graphics.FillRectangle(lightBrush, rPen);
							}
						}

						// These increments come after the last draw and change only the local
						// array, so they have no effect on the painted tab.
						PointList[0].X++;
						PointList[1].X++;
					}
				}
				else
				{
					base.OnRenderButtonBackground(e);
				}
			}
		}
		#endregion

		#region OnRenderToolStripBorder()
		/// <summary>
		/// Draw's the tab's borders.
		/// </summary>
		/// <param name="e">Control and Graphics parameters.</param>
		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{
			// Declare some variables and retrieve the underlying control.
			ToolStripItem m;
			ToolStrip     pControl  = e.ToolStrip;

			// Read before the null check on the strip, so m_pTabControl must be set before any
			// border paint or this throws.
			m = m_pTabControl.SelectedItem;
			using (Pen detailPenDark = new Pen(ColorTable.GripDark))
			using (Pen detailPenLight = new Pen(ColorTable.GripLight))
			{
				// If the control really exists
				if (pControl != null)
				{
					// With a visible selected tab the baseline is drawn in two parts, leaving a
					// gap under that tab so it looks joined to the content below.
					if (m != null && m.Visible)
					{
						// Draw the line of the selected tab.
						Rectangle rSelected = m.Bounds;
						Point p0 = new Point(0, rSelected.Bottom);
						Rectangle rSelected1 = m.Bounds;
						Rectangle rSelected2 = m.Bounds;
						Point p1 = new Point(rSelected2.Left, rSelected1.Bottom);
						Rectangle rSelected3 = m.Bounds;
						Rectangle rSelected4 = m.Bounds;
						Point p2 = new Point (rSelected4.Right - 1, rSelected3.Bottom);
						Rectangle rSelected5 = m.Bounds;
						Rectangle rSelected6 = pControl.ClientRectangle;
						Point p3 = new Point(rSelected6.Right, rSelected5.Bottom);
						e.Graphics.DrawLine(detailPenDark, p0, p1);
						e.Graphics.DrawLine(detailPenDark, p2, p3);

						// The light line sits one pixel below the dark one, the same two-tone
						// pattern used on the tab edges.
						p1.Offset(0, 1);
						p0.Offset(0, 1);
						p2.Offset(0, 1);
						p3.Offset(0, 1);
						e.Graphics.DrawLine(detailPenLight, p0, p1);
						e.Graphics.DrawLine(detailPenLight, p2, p3);
					}
					else
					{
						// Otherwise draw a regular line.
						Rectangle rNoSelect1 = pControl.DisplayRectangle;
						// Without a visible selection one unbroken two-tone line spans the full
						// width at the bottom of the display area.
						Point p4 = new Point(pControl.Width, rNoSelect1.Bottom);
						Rectangle rNoSelect2 = pControl.DisplayRectangle;
						Point p5 = new Point(0, rNoSelect2.Bottom);
						e.Graphics.DrawLine(detailPenDark, p5, p4);
						Rectangle rNoSelect3 = pControl.DisplayRectangle;
						Point p6 = new Point(pControl.Width, rNoSelect3.Bottom + 1);
						Rectangle rNoSelect4 = pControl.DisplayRectangle;
						Point p7 = new Point(0, rNoSelect4.Bottom + 1);
						e.Graphics.DrawLine(detailPenLight, p7, p6);
					}
				}
			}
		}
		#endregion

		#region OnRenderItemImage()
		/// <summary>
		/// Draws an item's image.
		/// </summary>
		/// <param name="e">Image-drawing control and destination parameters.</param>
		protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
		{
			// Get the underlying tab and return if null.
			TabStripTab m = e.Item as TabStripTab;
			if (m != null)
			{
				if (e.Image != null)
				{
					// Set up the source and destination rectangles.
					int height   = e.Image.Height;
					int width    = e.Image.Width;
					Rectangle r0 = new Rectangle(0, 0, width, height);
					Size     s0  = m.Size;
					// The icon sits LEFT_MARGIN from the left and is centred vertically: a 16 px
					// icon on a 24 px tab gets y = 4.
					Rectangle r1 = new Rectangle(TabStripTab.LEFT_MARGIN, (s0.Height - height) / 2, width, height);

					// Draw the icon on the tab.
					e.Graphics.DrawImage(e.Image, r1, r0, GraphicsUnit.Pixel);
				}

				// Draw the tab's close button.
				Bitmap pCloseButton = m_pCloseDim;
				if (m.Checked     ) pCloseButton = m_pClose;
				if (m.CloseButtonHot    ) pCloseButton = m_pCloseHot;
				if (m.CloseButtonPressed) pCloseButton = m_pClosePressed;
				Rectangle s = m.CloseBounds;
				// An empty close area means the tab shows no close button, so nothing is drawn.
				if (s.Width > 0 && s.Height > 0)
				{
					Rectangle r0 = new Rectangle(0, 0, pCloseButton.Width, pCloseButton.Height);
					Rectangle r1 = m.CloseBounds;
					e.Graphics.DrawImage(pCloseButton, r1, r0, GraphicsUnit.Pixel);
				}
			}
		}
		#endregion

		#region OnRenderItemText()
			/// <summary>
			/// Displays the tab's text.
			/// </summary>
			/// <param name="e">Text drawing parameters.</param>
		protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
		{
			// Get the underlying tab and return if null.
			TabStripTab tab = e.Item as TabStripTab;
			if (tab != null && e.Text != null)
			{
				Font          font;
				Rectangle     r0 = tab.CloseBounds;
				// Text runs from TEXT_MARGIN up to the close button's left edge; if the close area
				// lies left of the margin the width is negative and nothing shows.
				Rectangle     r  = new Rectangle(TabStripTab.TEXT_MARGIN, 0, r0.Left - TabStripTab.TEXT_MARGIN, tab.Height);

				// If using a checked (and thus selected) tab, use a bolder font.
				if (tab.Checked) font = m_boldFont;
				else font = m_regularFont;

				// Draw the text.
				Color color = e.TextColor;
        // NoPrefix keeps '&' in tab titles literal instead of turning it into a mnemonic
        // underline.
        TextRenderer.DrawText(e.Graphics, e.Text, font, r, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
			}
		}
		#endregion

		#region SetupToolStrip()
		public void SetupToolStrip()
		{
		}
		#endregion

		#region Dispose()
		/// <summary>
		/// Dispose the Renderer.
		/// </summary>
		/// <param name="disposing">true or false.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally block still disposes the regular font if disposing the bold one
				// throws.
				try
				{
					m_boldFont   .Dispose();
				}
				finally
				{
					m_regularFont.Dispose();
				}
			}
		}
		#endregion

		#region Dispose() overload
		/// <summary>
		/// Dispose the Renderer.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Dispose(true) has already released everything, so finalisation would add nothing.
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
