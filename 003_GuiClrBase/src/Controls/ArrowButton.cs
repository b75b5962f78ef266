/*
 * Draws an arrow button: a triangle that points right when constructed with bForward true and left
 * otherwise, plus a filled circle behind it while hot. The constructor hooks OnButtonPaint_ to the
 * base class's ButtonPaint event. Every repaint of the base button then calls back into that
 * handler with the hot and pressed state and the fore and back colors, and all of the arrow
 * drawing happens there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Base.Controls
{
	public class ArrowButton: FlatButton
	{
		// Construction and destruction.
		public ArrowButton(bool bForward)
		{
			m_bForward = bForward;
			// bOK stays false if SetStyle or the subscription throws, and the finally block then
			// disposes the half-built control before the exception leaves the constructor.
			bool bOK = false;
			try
			{
				SetStyle(ControlStyles.SupportsTransparentBackColor, false);
				ButtonPaint += new ButtonPaintHandler(OnButtonPaint_);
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
					Destruct_Unsafe_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		// Public events.
		public event PaintEventHandler PaintBackground;
		protected void raise_PaintBackground(System.Object value0, PaintEventArgs value1)
		{
			// The delegate is copied to a local so that a handler removed between the null check
			// and the call cannot leave a null delegate to invoke.
			PaintEventHandler PaintBackground = this.PaintBackground;
			if (PaintBackground != null)
			{
				PaintBackground(value0, value1);
			}
		}

		// Event handlers.
		private void OnButtonPaint_(Graphics pGraphics, ref Size size, bool bHot, bool bPressed, ref Color foreColor, ref Color backColor)
		{
			Brush pBrushFill = null;
			Brush pBrushArrow = null;
			Pen pPenLine = null;
			pGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			int nFillTransparency;
			// Only the alpha changes between states, 150 at rest and 250 while hot; the red, green
			// and blue channels always come from foreColor.
			if (!bHot)
			{
				nFillTransparency = 150;
			}
			else
			{
				nFillTransparency = 250;
			}
			Color fillColor = Color.FromArgb(nFillTransparency, foreColor.R, foreColor.G, foreColor.B);
			float fSize = Module1.ARROW_BUTTON_SIZE * 0.5f;
			double centerX = (size.Width - 1) * 0.5f;
			double centerY = (size.Height - 1) * 0.5f;
			float fMultiply;
			// Forward puts the triangle's base left of center and its apex right of it; for
			// example, a width of 21 gives centerX 10, base at 10 - ARROW_BUTTON_ARROW_OFFSET and
			// apex at 10 + ARROW_BUTTON_MIDPT_OFFSET.
			if (m_bForward)
			{
				fMultiply = -1.0f;
			}
			else
			{
				fMultiply = 1.0f;
			}
			float fArrowOffsetX = (float)(Module1.ARROW_BUTTON_ARROW_OFFSET * fMultiply + centerX);
			float fMidptOffsetX;
			if (m_bForward)
			{
				fMidptOffsetX = 1.0f;
			}
			else
			{
				fMidptOffsetX = -1.0f;
			}
			fMidptOffsetX = (float)(Module1.ARROW_BUTTON_MIDPT_OFFSET * fMidptOffsetX + centerX);
			float fLineOffsetX;
			if (m_bForward)
			{
				fLineOffsetX = -1.0f;
			}
			else
			{
				fLineOffsetX = 1.0f;
			}
			// The line offset takes the same sign as fArrowOffsetX, so the line traces the
			// triangle's flat vertical edge.
			fLineOffsetX = (float)(Module1.ARROW_BUTTON_ARROW_OFFSET * fLineOffsetX + centerX);
			pBrushFill = new SolidBrush(fillColor);
			Color pColorLine;
			// While hot, the arrow uses backColor so it stands out against the filled circle; at
			// rest no circle is drawn and the arrow takes the translucent fill color.
			if (bHot)
			{
				pColorLine = backColor;
			}
			else
			{
				pColorLine = fillColor;
			}
			pBrushArrow = new SolidBrush(pColorLine);
			pPenLine = new Pen(pBrushArrow);
			if (bHot)
			{
				// fSize is half of ARROW_BUTTON_SIZE, so the circle is centered on the client area
				// with ARROW_BUTTON_SIZE as its diameter.
				pGraphics.FillEllipse(pBrushFill, (float)(centerX - fSize), (float)(centerY - fSize), Module1.ARROW_BUTTON_SIZE, Module1.ARROW_BUTTON_SIZE);
			}
			PointF[] triangle = new PointF[3];
			PointF v1 = new PointF(fArrowOffsetX, (float)(centerY - Module1.ARROW_BUTTON_ARROW_OFFSET));
			triangle[0] = v1;
			PointF v2 = new PointF(fMidptOffsetX, (float)centerY);
			triangle[1] = v2;
			PointF v3 = new PointF(fArrowOffsetX, (float)(Module1.ARROW_BUTTON_ARROW_OFFSET + centerY));
			triangle[2] = v3;
			pGraphics.FillPolygon(pBrushArrow, triangle);
			pGraphics.DrawLine(pPenLine, fLineOffsetX, (float)(centerY - Module1.ARROW_BUTTON_ARROW_OFFSET), fLineOffsetX, (float)(Module1.ARROW_BUTTON_ARROW_OFFSET + centerY));
			Module1.SafeDelete(ref triangle);
			Module1.SafeDispose(ref pPenLine);
			Module1.SafeDispose(ref pBrushArrow);
			Module1.SafeDispose(ref pBrushFill);
		}

		// Helpers.
		private void Destruct_()
		{
		}
		private void Destruct_Unsafe_()
		{
		}

		// Member data.
		private bool m_bForward;
	}
}
