/*
 * Draws a ring of 16 rounded bars whose colors are sampled from FillGradient at ratios 0 to 15/16
 * around the circle, and turns the ring in 16 discrete steps each second. OnRender pushes
 * m_rotateTransform under the whole drawing, so animating that transform's angle turns the drawn
 * bars. OnRenderSizeChanged keeps the rotation centered, and the animation is attached only while
 * the control is visible.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace GuiClr.Controls
{
	public partial class Spinner : FrameworkElement
	{
		public LinearGradientBrush FillGradient
		{
			get => (LinearGradientBrush)GetValue(FillGradientProperty);
			set => SetValue(FillGradientProperty, value);
		}

		/// <summary>
		/// Default FillGradient, shared by all spinners: nearly transparent black at offsets 0 and
		/// 0.2, rising to opaque black at 1.
		/// </summary>
		private static readonly LinearGradientBrush k_coloringDef = new LinearGradientBrush(
			new GradientStopCollection(new GradientStop[]
			{
				new GradientStop(Color.FromArgb(15,0,0,0), 0.0),
				new GradientStop(Color.FromArgb(10,0,0,0), 0.2),
				new GradientStop(Colors.Black, 1.0),
			})
		);

		public static DependencyProperty FillGradientProperty =
			DependencyProperty.Register(
				"FillGradient", typeof(LinearGradientBrush), typeof(Spinner),
				new FrameworkPropertyMetadata(k_coloringDef, FrameworkPropertyMetadataOptions.AffectsRender)
			);

		#region Rotating

		readonly RotateTransform m_rotateTransform = new RotateTransform(0, 0, 0);

		public Spinner()
		{
			InitializeComponent();

			var keyFrames = new DoubleKeyFrameCollection();
			int nFrames = 16;
			// Angles 22.5, 45, up to 360; with no KeyTime set the frames are spaced evenly, one
			// step every 62.5 ms, and 360 looks the same as 0, so the loop shows no jump.
			for (int i = 1; i < nFrames + 1; ++i)
				keyFrames.Add(new DiscreteDoubleKeyFrame((360.0 * i) / nFrames));

			DoubleAnimationUsingKeyFrames angleAnimation = new DoubleAnimationUsingKeyFrames()
			{
				Duration = new Duration(TimeSpan.FromSeconds(1.0)),
				RepeatBehavior = RepeatBehavior.Forever,
				KeyFrames = keyFrames
			};
			angleAnimation.Freeze();

			//don't know why the repeating animation doesn't work when we exit the view and then enter it again, catch this problem manually by reconnecting the animation
			IsVisibleChanged += (sender, args) =>
			{
				if ((bool)args.NewValue)
					m_rotateTransform.BeginAnimation(RotateTransform.AngleProperty, angleAnimation);
				else
					m_rotateTransform.BeginAnimation(RotateTransform.AngleProperty, null);
			};
		}

		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
		{
			base.OnRenderSizeChanged(sizeInfo);

			//adjust the rotation point to be at the center of the spinner
			m_rotateTransform.CenterX = sizeInfo.NewSize.Width / 2;
			m_rotateTransform.CenterY = sizeInfo.NewSize.Height / 2;
		}

		protected override void OnRender(DrawingContext drawingContext)
		{
			double minDimension = Math.Min(ActualHeight, ActualWidth);

			drawingContext.PushTransform(m_rotateTransform);
			// The translate sits inside the rotation, so the bars are drawn around the element's
			// center while the rotation turns them about CenterX and CenterY.
			drawingContext.PushTransform(new TranslateTransform(ActualWidth / 2, ActualHeight / 2));

			// The bar geometry is laid out for a 300-unit square, with each bar running from 70 to
			// 140 units out. Example: a 20x20 spinner gives a scale of 1/15, so bars run from
			// about 4.7 to 9.3 units out and are about 1.07 thick.
			double scale = minDimension / 300.0;

			//rotate the spinner by 16/16 angle resulting in a full 360 angle, repeatedly drawing each rectangle
			const double k_angle = 360.0 / 16.0;
			int nRectangles = 16;

			for (int i = 0; i < nRectangles; ++i)
			{
				var brush = new SolidColorBrush(GetColor(i / (double)nRectangles, FillGradient));
				brush.Freeze();
				drawingContext.DrawRoundedRectangle(brush, null, new Rect(70.0 * scale, -8.0 * scale, 70.0 * scale, 16.0 * scale), 4.0 * scale, 4.0 * scale);
				// These rotations are never popped, so they compound: bar i is drawn at i × 22.5°
				// and gets color ratio i/16.
				drawingContext.PushTransform(new RotateTransform(k_angle));
			}
		}

		protected override Size MeasureOverride(Size availableSize)
		{
			Size desiredSize = new Size(20.0, 20.0);
			// Asks for 20x20 when that fits; otherwise the FrameworkElement base returns 0x0.
			if ((desiredSize.Width > availableSize.Width) || (desiredSize.Height > availableSize.Height))
			{
				return base.MeasureOverride(availableSize);
			}
			else
			{
				return desiredSize;
			}
		}
		#endregion

		#region colour utilities
		private static Color GetColor(double ratio, LinearGradientBrush colorScale)
		{
			if (ratio < 0.0)
			{
				ratio = 0.0;
			}
			else if (ratio > 1.0)
			{
				ratio = 1.0;
			}

			// Despite the names, upperStop is the stop with the largest offset at or below ratio,
			// and lowerStop is the one with the smallest offset at or above it. Last and First
			// throw if FillGradient has no stop on one side.
			GradientStop upperStop = colorScale
				.GradientStops.Where(n => n.Offset <= ratio)
				.OrderBy(n => n.Offset)
				.Last();

			GradientStop lowerStop = colorScale
				.GradientStops.Where(n => n.Offset >= ratio)
				.OrderBy(n => n.Offset)
				.First();

			float interpolationAmount = 0.0f;
			if (upperStop.Offset != lowerStop.Offset)
			{
				// Example with the default brush: ratio 0.5 lies between stops 0.2 and 1.0, giving
				// an amount of 0.375; in sRGB mode alpha is (255 − 10) × 0.375 + 10 = 101.875,
				// which the cast cuts to 101.
				interpolationAmount = (float)((ratio - upperStop.Offset) / (lowerStop.Offset - upperStop.Offset));
			}

			Color pixelColor = new Color();
			if (colorScale.ColorInterpolationMode == ColorInterpolationMode.ScRgbLinearInterpolation)
			{
				float a = (lowerStop.Color.ScA - upperStop.Color.ScA) * interpolationAmount + upperStop.Color.ScA;
				float r = (lowerStop.Color.ScR - upperStop.Color.ScR) * interpolationAmount + upperStop.Color.ScR;
				float g = (lowerStop.Color.ScG - upperStop.Color.ScG) * interpolationAmount + upperStop.Color.ScG;
				float b = (lowerStop.Color.ScB - upperStop.Color.ScB) * interpolationAmount + upperStop.Color.ScB;
				pixelColor = Color.FromScRgb(a, r, g, b);
			}
			else if (colorScale.ColorInterpolationMode == ColorInterpolationMode.SRgbLinearInterpolation)
			{
				byte a = (byte)((lowerStop.Color.A - upperStop.Color.A) * interpolationAmount + upperStop.Color.A);
				byte r = (byte)((lowerStop.Color.R - upperStop.Color.R) * interpolationAmount + upperStop.Color.R);
				byte g = (byte)((lowerStop.Color.G - upperStop.Color.G) * interpolationAmount + upperStop.Color.G);
				byte b = (byte)((lowerStop.Color.B - upperStop.Color.B) * interpolationAmount + upperStop.Color.B);
				pixelColor = Color.FromArgb(a, r, g, b);
			}

			return pixelColor;
		}
		#endregion
	}
}
