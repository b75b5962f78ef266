/*
 * Plain IEllipseModel that stores center and size as fractions of RenderSize, plus a cursor, and
 * derives pixel positions from them: center = size × center scale, edges = center ± half the
 * scaled size. Example: width 200, CenterScaleX 0.5 and WidthScale 0.4 give center 100, left 60
 * and right 140.
 */
using System.Windows;
using System.Windows.Input;

namespace GuiClr.ImagePanel
{
	public class EllipseModel : IEllipseModel
	{
		public EllipseModel()
		{
			// The default is all zeros with Cursors.None, so every derived position is 0.
			CenterScaleX = 0.0f;
			CenterScaleY = 0.0f;
			WidthScale = 0.0f;
			HeightScale = 0.0f;
			RenderSize = new Size(0.0, 0.0);
			Cursor = System.Windows.Input.Cursors.None;
		}

		public EllipseModel(float centerScaleX, float centerScaleY, float widthScale, float heightScale, Size renderSize, Cursor cursor)
		{
			CenterScaleX = centerScaleX;
			CenterScaleY = centerScaleY;
			WidthScale = widthScale;
			HeightScale = heightScale;
			RenderSize = renderSize;
			Cursor = cursor;
		}

		public float CenterScaleX { get; set; }

		public float CenterScaleY { get; set; }

		public float WidthScale { get; set; }

		public float HeightScale { get; set; }

		public Size RenderSize { get; set; }

		public System.Windows.Input.Cursor Cursor { get; set; }

		public float CenterEllipseX
		{
			get
			{
				return (float)(RenderSize.Width * CenterScaleX);
			}
		}

		public float CenterEllipseY
		{
			get
			{
				return (float)(RenderSize.Height * CenterScaleY);
			}
		}

		/// <summary>
		/// Bottom is the larger Y value because WPF's Y axis grows downward.
		/// </summary>
		public float BottomOfEllipse
		{
			get
			{
				return CenterEllipseY + RadiusY_;
			}
		}

		public float TopOfEllipse
		{
			get
			{
				return CenterEllipseY - RadiusY_;
			}
		}

		public float RightOfEllipse
		{
			get
			{
				return CenterEllipseX + RadiusX_;
			}
		}

		public float LeftOfEllipse
		{
			get
			{
				return CenterEllipseX - RadiusX_;
			}
		}

		private float RadiusX_ { get { return (float)(WidthScale * RenderSize.Width) / 2; } }

		private float RadiusY_ { get { return (float)(HeightScale * RenderSize.Height) / 2; } }
	}
}
