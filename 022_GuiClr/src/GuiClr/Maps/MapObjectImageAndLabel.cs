/*
 * Draws a map marker made of an image centred on its location, optionally rotated, with a white,
 * black-outlined text label below it. Every property setter and the hot and selected notifications
 * call View_.Invalidate so the view repaints with the new state. Draw picks the image from the
 * flash state, draws a rounded highlight behind it when selected or hot, turns and mirrors the
 * image around the location, and clears that transform before placing the label. Hit testing uses
 * a fixed box around the location in client pixels, not the image size.
 */
using System;

using GuiClr.Base.Helpers;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GuiClr.Maps
{
	/// <summary>
	/// MapObject with an image and a label beneath it
	/// </summary>
	internal class MapObjectImageAndLabel : MapObject
	{
		public MapObjectImageAndLabel(MapView pView) : base(pView)
		{
			m_rotation = 0.0F;
		}

		#region static data

		/// <summary>
		/// Shared translucent white fills and 2-pixel outlines for the highlight; the selected pair
		/// (alpha 100 and 255) is more opaque than the hot pair (alpha 50 and 150).
		/// </summary>
		static SolidBrush	ms_pHotBrush = new System.Drawing.SolidBrush(Color.FromArgb(50, Color.White));
		static Pen			ms_pHotPen = new Pen(Color.FromArgb(150, Color.White), 2.0F);
		static SolidBrush	ms_pSelectedBrush = new System.Drawing.SolidBrush(Color.FromArgb(100, Color.White));
		static Pen			ms_pSelectedPen = new Pen(Color.FromArgb(255, Color.White), 2.0F);

		#endregion

		#region attributes

		Image	m_pImage;
		Image	m_pImageFlashHigh;
		Image	m_pImageFlashLow;
		String	m_pLabel;
		/// <summary>
		/// Rotation in radians; Draw converts it to degrees and, past a quarter turn either way,
		/// mirrors the image so it is not drawn upside down.
		/// </summary>
		float	m_rotation;

		public Image Image
		{
			get
			{
				return m_pImage;
			}
			set
			{
				m_pImage = value;
				View_.Invalidate();
			}
		}

		public Image ImageFlashHigh
		{
			get
			{
				return m_pImageFlashHigh;
			}
			set
			{
				m_pImageFlashHigh = value;
				View_.Invalidate();
			}
		}

		public Image ImageFlashLow
		{
			get
			{
				return m_pImageFlashLow;
			}
			set
			{
				m_pImageFlashLow = value;
				View_.Invalidate();
			}
		}

		public String Label
		{
			get
			{
				return m_pLabel;
			}
			set
			{
				m_pLabel = value;
				View_.Invalidate();
			}
		}

		public float Rotation
		{
			get
			{
				return m_rotation;
			}
			set
			{
				m_rotation = value;
				View_.Invalidate();
			}
		}

		#endregion

		#region event handlers

		protected override void OnHotChanged_()
		{
			View_.Invalidate();
		}

		protected override void OnSelectedChanged_()
		{
			View_.Invalidate();
		}

		#endregion

		#region methods

		// private methods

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

		// public methods

		public override bool Intersects(ref System.Drawing.Point clientPt, ref System.Drawing.Point bitmapPt)
		{
			System.Drawing.Point location = Location;
			System.Drawing.Point locClient = View_.BitmapToClient(ref location);

            // Hit box in client pixels: 80 wide centred on the location, reaching 20 above and 40
            // below it so the label area beneath the image counts; all bounds are exclusive. With
            // the location at (100,100), (100,139) hits and (100,140) misses.
            if (clientPt.X > (locClient.X - 40)
                && clientPt.X < (locClient.X + 40)
                && clientPt.Y > (locClient.Y - 20)
                && clientPt.Y < (locClient.Y + 40))
				return true;
			else
				return false;
		}

		public override void Draw(Graphics pGraphics)
		{
			Image pImage = m_pImage;
			String pLabel = m_pLabel;

			// With no main image set nothing is drawn, not even the label.
			if (pImage != null)
			{
				// imageSize keeps the main image's size; the highlight uses it even when a flash
				// image of another size is drawn.
				Size imageSize = new Size(pImage.Width, pImage.Height);

				// if we are flashing, then find the correct image to use
				switch (FlashState_)
				{
					// A flash image replaces the main one only when it is set; otherwise the main
					// image is drawn.
					case FlashState_t.flashingHigh:
						Image pImageFlashHigh = m_pImageFlashHigh;
						if (pImageFlashHigh != null)
							pImage = pImageFlashHigh;
						break;
					case FlashState_t.flashingLow:
						Image pImageFlashLow = m_pImageFlashLow;
						if (pImageFlashLow != null)
							pImage = pImageFlashLow;
						break;
				}

				if (pImage != null)
				{
					Size offset = new Size(pImage.Width / 2, pImage.Height / 2);

					Point locBitmap = Location;
					Point locClient = View_.BitmapToClient(ref locBitmap);
					Rectangle rectImage = new Rectangle(locClient.X - offset.Width, locClient.Y - offset.Height, pImage.Width, pImage.Height);

					if (Selected || Hot)
					{
						int cy2 = imageSize.Height / 2;
						int cx2 = imageSize.Width / 2;
						Rectangle rect = new Rectangle(locClient.X - cx2, locClient.Y - cy2, imageSize.Width, imageSize.Height);

						pGraphics.SmoothingMode = SmoothingMode.AntiAlias;

						// The path is built per draw and disposed right after use, while the pen
						// and brush are shared statics that stay alive.
						GraphicsPath pPath = DrawHelper.CreateRoundedRectangle(rect, 3.0F);
						SolidBrush pBrush = Selected ? ms_pSelectedBrush : ms_pHotBrush;
						Pen pPen = Selected ? ms_pSelectedPen : ms_pHotPen;

						pGraphics.FillPath(pBrush, pPath);
						pGraphics.DrawPath(pPen, pPath);

						if (pPath != null) pPath.Dispose();
					}

					bool bFlip = false;
					float rotation = m_rotation;
					// Beyond ±π/2 the angle is turned by π and the image mirrored horizontally,
					// keeping it upright; for example 3π/4 becomes 7π/4 with bFlip set.
					if (rotation > (Math.PI / 2) || rotation < -(Math.PI / 2))
					{
						bFlip = true;
						rotation = (float)(rotation + Math.PI);
					}

					// Transforms apply around the location: move there, rotate, mirror, then shift
					// back by half the image size so the image's centre lands on the location.
					pGraphics.TranslateTransform(locClient.X, locClient.Y);
					// Converts radians to degrees and negates them modulo 360: π/4 gives 315, and
					// the flipped 7π/4 gives 45.
					pGraphics.RotateTransform((float)(360.0F - rotation / Math.PI * 0.5 * 360.0));
					if (bFlip)
					{
						pGraphics.ScaleTransform(-1.0F, 1.0F);
					}

					pGraphics.TranslateTransform(-offset.Width, -offset.Height);
					pGraphics.DrawImage(pImage, 0, 0, rectImage.Width, rectImage.Height);
					// Resetting here keeps the label and any later drawing with this Graphics free
					// of the rotation and mirror.
					pGraphics.ResetTransform();

					if (String.IsNullOrEmpty(pLabel) == false)
					{
						Font pFont = ResourceCache.SmallBoldDialogFont;

						// The label is measured as a single line, cut with an ellipsis to fit at
						// most 100×40 pixels.
						Size szMax = new Size(100, 40);
						Size szLabel = TextRenderer.MeasureText(pGraphics, pLabel, pFont, szMax,
							TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix |
							TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);

						// Centres the label under the image with a 2-pixel gap; a 60-pixel-wide
						// label at client x 200 starts at x 170.
						Point pt = new Point(locClient.X - szLabel.Width / 2, rectImage.Bottom + 2);

						Color	white = Color.White;
						Color	black = Color.Black;

						int fx = pt.X;
						int fy = pt.Y;

						// Four black copies shifted one pixel left, right, up and down, then a
						// white copy on top, give the text a one-pixel black outline that reads on
						// light and dark backgrounds.
						Rectangle rect1 = new Rectangle(fx - 1, fy, szLabel.Width, 40);
						TextRenderer.DrawText(pGraphics, pLabel, pFont, rect1, black,
							TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);

						Rectangle rect2 = new Rectangle(fx + 1, fy, szLabel.Width, 40);
						TextRenderer.DrawText(pGraphics, pLabel, pFont, rect2, black,
							TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);

						Rectangle rect3 = new Rectangle(fx, fy - 1, szLabel.Width, 40);
						TextRenderer.DrawText(pGraphics, pLabel, pFont, rect3, black,
							TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);

						Rectangle rect4 = new Rectangle(fx, fy + 1, szLabel.Width, 40);
						TextRenderer.DrawText(pGraphics, pLabel, pFont, rect4, black,
							TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);

						Rectangle rect5 = new Rectangle(fx, fy, szLabel.Width, 40);
						TextRenderer.DrawText(pGraphics, pLabel, pFont, rect5, white,
							TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
					}
				}
			}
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
