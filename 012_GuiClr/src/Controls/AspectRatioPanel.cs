/*
 * Sizes and centers its children in the largest rectangle of a given width-to-height ratio that
 * fits the panel. Every child receives the same rectangle, and measure reports the largest desired
 * size among children measured at that rectangle. A rotation of 90 or 270 degrees inverts the
 * ratio, both when the rotation changes and when a ratio is set while rotated.
 */
#region Using Directives

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

#endregion

namespace GuiClr.Controls
{
    public class AspectRatioPanel : Panel
    {
        #region Dependency Properties

        public static readonly DependencyProperty AspectRatioProperty = DependencyProperty.Register(
            "AspectRatio",
            typeof(double),
            typeof(AspectRatioPanel),
            new FrameworkPropertyMetadata(1.0, FrameworkPropertyMetadataOptions.AffectsMeasure, null, CoerceAspectRatio_));

        public double AspectRatio
        {
            get { return (double)GetValue(AspectRatioProperty); }
            set { SetValue(AspectRatioProperty, value); }
        }

        /// <summary>
        /// Values that are not doubles or are not positive become 1.0. While rotated by 90 or 270,
        /// an incoming ratio is inverted, so callers set the unrotated ratio: 2.0 set under
        /// Rotate90 is stored as 0.5. Infinite or NaN results fall back to 1.0.
        /// </summary>
        static object CoerceAspectRatio_(DependencyObject obj, object value)
        {
            if (value is double == false || (double)value <= 0.0)
            {
                return 1.0;
            }

            double ar = (double)value;
            var layout = (AspectRatioPanel)obj;
            if (layout.m_bProcessRotation)
            {
                if (layout.Rotation == Rotation.Rotate90 || layout.Rotation == Rotation.Rotate270)
                {
                    ar = 1.0 / ar;
                }
            }
            if (Double.IsInfinity(ar) || Double.IsNaN(ar))
            {
                return 1.0;
            }
            return Math.Max(ar, Double.Epsilon);
        }

        public static readonly DependencyProperty RotationProperty =
            DependencyProperty.Register(
                "Rotation",
                typeof(Rotation),
                typeof(AspectRatioPanel),
                new PropertyMetadata(Rotation.Rotate0, OnRotationChanged_));

        public Rotation Rotation
        {
            get { return (Rotation)GetValue(RotationProperty); }
            set { SetValue(RotationProperty, value); }
        }

        /// <summary>
        /// Inverts the stored ratio only when switching between horizontal and vertical
        /// orientations. For example, 2.0 at Rotate0 becomes 0.5 at Rotate90, while Rotate0 to
        /// Rotate180 keeps 2.0. Coerce-time inversion is switched off around the set, or the value
        /// would be inverted twice.
        /// </summary>
        static void OnRotationChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var layout = (AspectRatioPanel)dependencyObject;
            double ar = layout.AspectRatio;
            bool oldHorizontal = (Rotation)e.OldValue == Rotation.Rotate0
                                 || (Rotation)e.OldValue == Rotation.Rotate180;
            bool newHorizontal = (Rotation)e.NewValue == Rotation.Rotate0
                                 || (Rotation)e.NewValue == Rotation.Rotate180;

            if (oldHorizontal != newHorizontal)
            {
                ar = 1.0 / ar;
            }

            layout.m_bProcessRotation = false;
            layout.AspectRatio = ar;
            layout.m_bProcessRotation = true;
        }

        #endregion

        /// <summary>
        /// Cleared only inside OnRotationChanged_.
        /// </summary>
        bool m_bProcessRotation = true;

        /// <summary>
        /// Shrinks one side to meet the ratio. For 400 by 300 with ratio 2, the proposed ratio 1.33
        /// is smaller, so the width is kept: 400 by 200. With ratio 1 the height is kept: 300 by
        /// 300. Infinite sizes pass through unchanged.
        /// </summary>
        Size GetCorrectedSize_(Size size)
        {
            if (Double.IsInfinity(size.Width) || Double.IsInfinity(size.Height))
            {
                return size;
            }

            double proposedAspectRatio = size.Width / size.Height;
            double aspectRatio = AspectRatio;

            return aspectRatio > proposedAspectRatio
                       ? new Size(size.Width, size.Width / aspectRatio)
                       : new Size(size.Height * aspectRatio, size.Height);
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            Size size = GetCorrectedSize_(availableSize);

            Size extent = new Size();

            foreach (UIElement child in InternalChildren)
            {
                child.Measure(size);
                extent.Width = Math.Max(extent.Width, child.DesiredSize.Width);
                extent.Height = Math.Max(extent.Height, child.DesiredSize.Height);
            }

            return extent;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            Size size = GetCorrectedSize_(finalSize);
            // Centers the corrected rectangle: 400 by 300 with ratio 2 gives (0, 50, 400, 200).
            Rect bounds = new Rect(
                (finalSize.Width - size.Width) / 2.0,
                (finalSize.Height - size.Height) / 2.0,
                size.Width, 
                size.Height);

            foreach (UIElement child in InternalChildren)
            {
                child.Arrange(bounds);
            }

            return finalSize;
        }
    }
}
