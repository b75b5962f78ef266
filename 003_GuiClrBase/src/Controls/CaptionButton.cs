/*
 * Paints a small square button onto another control's surface rather than being a control itself.
 * Its position is counted in columns from the host's right edge, centered vertically within a
 * caption strip of the given height. Construct_ subscribes to the host's mouse, paint and resize
 * events and Destruct_ removes those subscriptions, so the host's events drive hover tracking,
 * clicks, drawing and bounds updates. Bounds are recomputed from the host's client size and the
 * offsets, and repaints go through Invalidate_, which covers only the button's own rectangle. The
 * button draws either a built-in close or arrow glyph or a bitmap recolored to the system text
 * color, and raises Clicked when it is pressed while hot.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace GuiClr.Base.Controls
{
	public class CaptionButton: IDisposable
	{
		// Construction and destruction.
		public CaptionButton(Control parentControl, Bitmap bitmap, int buttonAreaHeight, int xOffset)
		{
			m_bHot = false;
			m_pParentControl = parentControl;
			m_buttonAreaHeight = buttonAreaHeight;
			m_xOffset = xOffset;
			m_xBuffer = 0;
			m_type = CaptionButtonType.Bitmap;
			m_bVisible = true;
			Bitmap = bitmap;
			Construct_();
		}
		public CaptionButton(Control parentControl, CaptionButtonType type, int buttonAreaHeight, int xOffset)
		{
			m_bHot = false;
			m_pParentControl = parentControl;
			m_buttonAreaHeight = buttonAreaHeight;
			m_xOffset = xOffset;
			m_xBuffer = 0;
			m_type = type;
			m_bVisible = true;
			Construct_();
		}
		protected virtual void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				// Both branches run Destruct_, which unhooks the host's events and releases the
				// pens, bitmap and tooltip text.
				Destruct_();
			}
			else
			{
				Destruct_();
			}
		}

		// IDisposable.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		// Properties.
		public Rectangle Bounds
		{
			get { return m_bounds; }
		}
		public int Buffer
		{
			// The caption height minus the button height is split evenly above and below the
			// button; for example, an area of 20 gives 3, and integer division means an area of 21
			// also gives 3.
			get { return (m_buttonAreaHeight - s_buttonHeight) / 2; }
		}
		public int XOffset
		{
			set
			{
				if (value != m_xOffset)
				{
					m_xOffset = value;
					// Invalidating both before and after the recalculation repaints the old
					// position as well as the new one.
					Invalidate_();
					RecalculateBounds_();
					Invalidate_();
				}
			}
			get { return m_xOffset; }
		}
		public int XBuffer
		{
			// Setting XBuffer does not move the button; the new value takes effect at the next
			// XOffset change or host resize.
			set { m_xBuffer = value; }
			get { return m_xBuffer; }
		}
		public Bitmap Bitmap
		{
			set
			{
				m_type = CaptionButtonType.Bitmap;
				// A null value throws here.
				int nWidth = value.Width;
				int nHeight = value.Height;
				Module1.SafeDispose(ref m_pBitmap);
				m_pBitmap = new Bitmap(value.Width, value.Height);
				Color clrTransparent = Color.FromArgb(0, 0, 0, 0);
				Color clrText = SystemColors.ControlText;
				// Every pixel with any alpha becomes opaque ControlText and the rest become fully
				// transparent, so only the source bitmap's shape survives. The result is a new
				// bitmap owned by this object, and this setter does not repaint.
				for (int nY = 0; nY < nHeight; ++nY)
				{
					for (int nX = 0; nX < nWidth; ++nX)
					{
						Color clrPixel = value.GetPixel(nX, nY);
						if (clrPixel.A > 0)
						{
							m_pBitmap.SetPixel(nX, nY, clrText);
						}
						else
						{
							m_pBitmap.SetPixel(nX, nY, clrTransparent);
						}
					}
				}
			}
		}
		public string ToolTipText
		{
			set { m_pToolTipText = value; }
		}
		public bool Visible
		{
			set
			{
				// The area is invalidated both before and after the change, since Invalidate_ does
				// nothing while the button is hidden.
				if (m_bVisible != value)
				{
					Invalidate_();
					m_bVisible = value;
					Invalidate_();
					raise_VisibleChanged();
				}
			}
			get { return m_bVisible; }
		}

		// Events.
		public event VoidHandler VisibleChanged;
		protected void raise_VisibleChanged()
		{
			// Copying to a local, here and in raise_Clicked, keeps a handler that is removed
			// concurrently from being invoked as null.
			VoidHandler VisibleChanged = this.VisibleChanged;
			if (VisibleChanged != null)
			{
				VisibleChanged();
			}
		}
		public event EventHandler Clicked;
		protected void raise_Clicked(System.Object value0, System.EventArgs value1)
		{
			EventHandler Clicked = this.Clicked;
			if (Clicked != null)
			{
				Clicked(value0, value1);
			}
		}

		// Helpers.
		protected void Construct_()
		{
			// These host handlers are added here and are removed in Destruct_.
			m_pParentControl.MouseMove += new MouseEventHandler(OnMouseMove_);
			m_pParentControl.MouseLeave += new EventHandler(OnMouseLeave_);
			m_pParentControl.MouseDown += new MouseEventHandler(OnMouseDown_);
			m_pParentControl.Paint += new PaintEventHandler(OnPaint_);
			m_pParentControl.SizeChanged += new EventHandler(OnSizeChanged_);
			Color color = SystemColors.ControlText;
			m_boxPen = new Pen(color, -1.0f);
			color = SystemColors.ControlText;
			m_symbolPen = new Pen(color, -1.0f);
			// Inset alignment keeps the hover outline inside m_bounds; miter joins and triangle
			// caps keep the glyph corners sharp.
			m_boxPen.Alignment = PenAlignment.Inset;
			m_symbolPen.LineJoin = LineJoin.Miter;
			m_symbolPen.EndCap = LineCap.Triangle;
			RecalculateBounds_();
		}
		protected void Destruct_()
		{
			// Removing a newly created delegate works because delegates compare equal by target
			// and method.
			m_pParentControl.MouseMove -= new MouseEventHandler(OnMouseMove_);
			m_pParentControl.MouseLeave -= new EventHandler(OnMouseLeave_);
			m_pParentControl.MouseDown -= new MouseEventHandler(OnMouseDown_);
			m_pParentControl.Paint -= new PaintEventHandler(OnPaint_);
			m_pParentControl.SizeChanged -= new EventHandler(OnSizeChanged_);
			if (m_pToolTipText != null)
			{
				Module1.SafeDelete(ref m_pToolTipText);
			}
			Module1.SafeDispose(ref m_boxPen);
			Module1.SafeDispose(ref m_symbolPen);
			Module1.SafeDispose(ref m_pBitmap);
		}

		// Event handlers.
		protected void OnMouseMove_(System.Object sender, MouseEventArgs e)
		{
			if (m_bVisible)
			{
				int nInBounds;
				// The strict comparisons treat the border pixels as outside the button.
				if (e.Location.Y > m_bounds.Top && e.Location.Y < m_bounds.Bottom && e.Location.X > m_bounds.Left && e.Location.X < m_bounds.Right)
				{
					nInBounds = 1;
				}
				else
				{
					nInBounds = 0;
				}
				SetHot_((byte)nInBounds != 0);
			}
		}
		protected void OnMouseLeave_(System.Object sender, System.EventArgs e)
		{
			if (m_bVisible)
			{
				SetHot_(false);
			}
		}
		protected void OnMouseDown_(System.Object sender, MouseEventArgs e)
		{
			// Any mouse button triggers a click. Hot is cleared first, which erases the outline
			// and drops the tooltip before handlers run, and the sender passed to them is this
			// CaptionButton rather than the host.
			if (m_bVisible && m_bHot)
			{
				SetHot_(false);
				raise_Clicked(this, new EventArgs());
			}
		}
		protected void OnPaint_(System.Object sender, PaintEventArgs e)
		{
			if (m_bVisible)
			{
				if (m_bHot)
				{
					e.Graphics.DrawRectangle(m_boxPen, m_bounds);
				}
				Rectangle rect = m_bounds;
				// Glyphs are drawn in the bounds shrunk by 4 pixels; a 14-pixel button at (183, 3)
				// gives rect (187, 7, 6, 6) and pt (190, 10).
				rect.Inflate(-4, -4);
				int nHalfHeight = m_bounds.Height / 2;
				int nHalfWidth = m_bounds.Width / 2;
				Point pt = new Point(m_bounds.X + nHalfWidth, m_bounds.Y + nHalfHeight);
				CaptionButtonType type = m_type;
				if (type == CaptionButtonType.Close)
				{
					// Each diagonal is drawn twice, one pixel apart horizontally, which makes the
					// X strokes two pixels wide.
					e.Graphics.DrawLine(m_symbolPen, rect.Left + 1, rect.Top, rect.Right + 1, rect.Bottom);
					e.Graphics.DrawLine(m_symbolPen, rect.Left + 1, rect.Bottom, rect.Right + 1, rect.Top);
					e.Graphics.DrawLine(m_symbolPen, rect.Left, rect.Top, rect.Right, rect.Bottom);
					e.Graphics.DrawLine(m_symbolPen, rect.Left, rect.Bottom, rect.Right, rect.Top);
				}
				else if (type == CaptionButtonType.Left)
				{
					// Left draws a triangle with its apex at the left middle and a vertical right
					// edge; Right draws the mirror image.
					e.Graphics.DrawLine(m_symbolPen, rect.Right, rect.Top, rect.Left, pt.Y);
					e.Graphics.DrawLine(m_symbolPen, rect.Left, pt.Y, rect.Right, rect.Bottom);
					e.Graphics.DrawLine(m_symbolPen, rect.Right, rect.Bottom, rect.Right, rect.Top);
				}
				else if (type == CaptionButtonType.Right)
				{
					e.Graphics.DrawLine(m_symbolPen, rect.Left, rect.Top, rect.Right, pt.Y);
					e.Graphics.DrawLine(m_symbolPen, rect.Right, pt.Y, rect.Left, rect.Bottom);
					e.Graphics.DrawLine(m_symbolPen, rect.Left, rect.Bottom, rect.Left, rect.Top);
				}
				else if (type == CaptionButtonType.Bitmap)
				{
					Rectangle rcDest = m_bounds;
					// The bitmap is stretched into the bounds shrunk by 2 pixels on each side.
					rcDest.Inflate(-2, -2);
					e.Graphics.DrawImage(m_pBitmap, rcDest);
				}
			}
		}
		protected void OnSizeChanged_(System.Object sender, System.EventArgs e)
		{
			RecalculateBounds_();
			Invalidate_();
		}

		// Helpers.
		protected void Invalidate_()
		{
			if (m_bVisible)
			{
				// One extra pixel is added in each direction because DrawRectangle's outline
				// reaches one pixel past Width and Height.
				Rectangle rcInvalidate = new Rectangle(m_bounds.X, m_bounds.Y, m_bounds.Width + 1, m_bounds.Height + 1);
				m_pParentControl.Invalidate(rcInvalidate);
			}
		}
		protected void RecalculateBounds_()
		{
			Size parentClientSize = m_pParentControl.ClientSize;
			int nBuffer = Buffer;
			// For example, a host width of 200, an area height of 20, xOffset 0 and xBuffer 0 give
			// X = 200 - 14 - 3 = 183; xOffset 1 moves the button one column left, to 169.
			m_bounds.X = parentClientSize.Width - (m_xOffset + 1) * s_buttonHeight - nBuffer - m_xBuffer;
			m_bounds.Y = nBuffer;
			m_bounds.Width = s_buttonHeight;
			m_bounds.Height = s_buttonHeight;
		}
		protected void SetHot_(bool bHot)
		{
			// A fresh ToolTip is made each time the button becomes hot, and it is attached to the
			// whole host control, not just the button area.
			if (bHot != m_bHot)
			{
				m_bHot = bHot;
				Invalidate_();
				if (m_pToolTip != null)
				{
					Module1.SafeDispose(ref m_pToolTip);
				}
				if (m_bHot && m_pToolTipText != null)
				{
					ToolTip pToolTip = new ToolTip();
					m_pToolTip = pToolTip;
					pToolTip.SetToolTip(m_pParentControl, m_pToolTipText);
				}
			}
		}

		// Member data.
		protected static int s_buttonHeight = 14;
		protected bool m_bHot;
		protected Control m_pParentControl;
		protected Rectangle m_bounds;
		protected Pen m_boxPen;
		protected Pen m_symbolPen;
		protected int m_buttonAreaHeight;
		protected int m_xOffset;
		protected int m_xBuffer;
		protected CaptionButtonType m_type;
		protected Bitmap m_pBitmap;
		protected string m_pToolTipText;
		protected ToolTip m_pToolTip;
		protected bool m_bVisible;
	}
}
