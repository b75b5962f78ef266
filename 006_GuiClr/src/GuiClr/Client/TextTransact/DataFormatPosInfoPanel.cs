/*
 * Custom-painted panel that clears to the system control colour, fills a rounded outline with a
 * vertical blue gradient and draws two label renderers stacked inside it. A size change re-runs
 * DoLayout_ and repaints. On the disposing path, Destroy_ clears the child controls, then the base
 * and both renderers are disposed. On the finalizer path only the child controls are cleared
 * before the base.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EagleClr;
using GuiClr.Base.Helpers;

namespace GuiClr.Client.TextTransact
{
  //! Display control for the data format position information panel.
	class DataFormatPosInfoPanel : System.Windows.Forms.Control
	{
		#region LabelRenderer location methods
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			DoLayout_();
			// Renderer bounds changed, so the whole panel must repaint.
			Invalidate();
		}
		#endregion

		#region Paint overrides
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics pGraphics = e.Graphics;
			if (pGraphics == null)
				return;

			Color pFrameColor = SystemColors.Control;
			pGraphics.Clear(pFrameColor);

			{
				// Shrinking by 3 pixels keeps the outline inside the client area; 15 is the corner
				// value passed to CreateRoundedRectangle.
				RectangleF pRect = new RectangleF(0, 0, Width - 3, Height - 3);
				using (GraphicsPath pBounds = DrawHelper.CreateRoundedRectangle(pRect, 15))
				{
					Rectangle pClipRect = ClientRectangle;
					Color pEndColor = Color.FromArgb(235, 245, 255);
					Color pStartColor = Color.FromArgb(175, 205, 235);
					Point pStartPt2 = new Point(pClipRect.Left, pClipRect.Bottom);
					Point pEndPt2 = new Point(pClipRect.Left, pClipRect.Top);
					// Runs from the top edge in the darker blue to the bottom edge in near white,
					// spanning the client rectangle rather than the outline.
					using (LinearGradientBrush pBackgroundBrush = new LinearGradientBrush(pEndPt2, pStartPt2, pStartColor, pEndColor))
					{
						pGraphics.FillPath(pBackgroundBrush, pBounds);

						// Set after the fill, so only the outline and the renderers are
						// antialiased.
						e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
						e.Graphics.PageUnit = GraphicsUnit.Pixel;
						e.Graphics.DrawPath(SystemPens.ControlDark, pBounds);

						m_rendererGeneral.Draw(pGraphics);
						m_rendererDetails.Draw(pGraphics);
						base.OnPaint(e);
					}
				}
			}
		}
		#endregion

		#region Misc private methods
		private void DoLayout_()
		{
			Rectangle rect = new Rectangle(global::Module1.vet, global::Module1.vel, global::Module1.vfh, global::Module1.ver);
			m_rendererGeneral.Bounds = rect;
			// Details sit directly below the general block with the same X, width and height: for
			// example Y 10 and height 20 with a buffer of 5 give Y 35.
			rect.Y = rect.Bottom + GuiClr.Layout.s_controlBuffer;
			m_rendererDetails.Bounds = rect;
		}
		#endregion
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destroy_();
				}
				finally
				{
					base.Dispose(true);
					m_rendererDetails.Dispose();
					m_rendererGeneral.Dispose();
				}
			}
			else
			{
				try
				{
					ClearControls_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		#region Private data members
		readonly LabelRenderer m_rendererGeneral = new LabelRenderer();
		readonly LabelRenderer m_rendererDetails = new LabelRenderer();
		#endregion

    void Destroy_()
  {
    ClearControls_();
  }
    void ClearControls_()
  {
    Controls.Clear();
  }
  };
}
