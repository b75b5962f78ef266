/*
 * A control that paints one of three images, stretched over its whole client area, chosen from
 * hover and press flags. The mouse handlers update those flags and repaint only when a flag
 * actually changes. OnPaint then tries the pressed image, the hot image and the normal image in
 * that order, and draws no image when none of them passes Module1.IsValid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Base.Controls
{
	public class BitmapButton: Control
	{
		// Construction and destruction.
		public BitmapButton()
		{
			m_bHot = false;
			m_bPressed = false;
			bool bOK = false;
			try
			{
				Construct_();
				bOK = true;
			}
			finally
			{
				if (!bOK)
				{
					Dispose(true);
				}
			}
		}
		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				try
				{
					Destruct_();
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
					Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		// Properties.
		public Image Normal
		{
			set
			{
				m_pNormal = value;
				// Only the normal image resizes the control; the hot and pressed images are
				// stretched to whatever size the normal image set.
				if (Module1.IsValid(ref m_pNormal))
				{
					Width = m_pNormal.Width;
					Height = m_pNormal.Height;
				}
				Invalidate();
			}
			get { return m_pNormal; }
		}
		public Image Hot
		{
			set
			{
				m_pHot = value;
				Invalidate();
			}
			get { return m_pHot; }
		}
		public Image Pressed
		{
			set
			{
				m_pPressed = value;
				Invalidate();
			}
			get { return m_pPressed; }
		}

		// Events.
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Point ptMouse = e.Location;
			Rectangle bounds = ClientRectangle;
			// Rectangle.Contains excludes the right and bottom edges, so a pointer at x equal to
			// Width counts as outside.
			bool bHot = bounds.Contains(ptMouse);
			if (bHot != m_bHot)
			{
				m_bHot = bHot;
				Invalidate();
			}
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Any mouse button sets the pressed flag, not just the left one.
			if (!m_bPressed)
			{
				m_bPressed = true;
				Invalidate();
			}
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (m_bPressed)
			{
				m_bPressed = false;
				Invalidate();
			}
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (m_bHot)
			{
				m_bHot = false;
				Invalidate();
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics pGraphics = e.Graphics;
			int nWidth = Width;
			int nHeight = Height;
			// When the button is pressed but the pointer has been dragged off, m_bHot is false, so
			// both of the first two branches fail and the normal image is drawn.
			if (m_bPressed && m_bHot && Module1.IsValid(ref m_pPressed))
			{
				Rectangle rcSrc = new Rectangle(0, 0, m_pPressed.Width, m_pPressed.Height);
				Rectangle rcDst = new Rectangle(0, 0, nWidth, nHeight);
				pGraphics.DrawImage(m_pPressed, rcDst, rcSrc, GraphicsUnit.Pixel);
			}
			else if (m_bHot && Module1.IsValid(ref m_pHot))
			{
				Rectangle rcSrc = new Rectangle(0, 0, m_pHot.Width, m_pHot.Height);
				Rectangle rcDst = new Rectangle(0, 0, nWidth, nHeight);
				pGraphics.DrawImage(m_pHot, rcDst, rcSrc, GraphicsUnit.Pixel);
			}
			else if (Module1.IsValid(ref m_pNormal))
			{
				Rectangle rcSrc = new Rectangle(0, 0, m_pNormal.Width, m_pNormal.Height);
				Rectangle rcDst = new Rectangle(0, 0, nWidth, nHeight);
				pGraphics.DrawImage(m_pNormal, rcDst, rcSrc, GraphicsUnit.Pixel);
			}
		}

		// Helpers.
		private void Construct_()
		{
		}
		private void Destruct_()
		{
		}

		// Member data.
		private Image m_pNormal;
		private Image m_pHot;
		private Image m_pPressed;
		private bool m_bHot;
		private bool m_bPressed;
	}
}
