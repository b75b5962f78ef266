/*
 * Sizes itself to a scaled copy of its largest child and lets each child slide inside that box.
 * Measuring gives every child unbounded space, takes the largest desired width and height, scales
 * them by WidthMultiply and HeightMultiply, optionally only above MinWidth or MinHeight, and caps
 * the result at the constraint. Arranging places every child at its full desired size, offset by a
 * fraction of that size from HShiftMultiply and VShiftMultiply. Changing the size factors resizes
 * the panel, while the shift factors move children without a new measure pass.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace GuiClr.Controls
{
    /// <summary>
    /// A bordered region where the control can be shifted inside if needed
    /// </summary>
    public class SizerShifterControl : Panel
    {
        /// <summary>
        /// Fraction of each child's desired height it is moved down by; the default 0 puts children
        /// at the top. Only arranging reruns on a change.
        /// </summary>
        public static readonly DependencyProperty VShiftMultiplyProperty =
            DependencyProperty.Register(
                "VShiftMultiply",
                typeof(double),
                typeof(SizerShifterControl),
                new FrameworkPropertyMetadata(0.0,
                    FrameworkPropertyMetadataOptions.AffectsArrange |
                        FrameworkPropertyMetadataOptions.AffectsRender));

        public double VShiftMultiply
        {
            get { return (double)GetValue(VShiftMultiplyProperty); }
            set { SetValue(VShiftMultiplyProperty, value); }
        }

        /// <summary>
        /// Horizontal counterpart: -0.5 moves a child left by half its width.
        /// </summary>
        public static readonly DependencyProperty HShiftMultiplyProperty =
            DependencyProperty.Register(
                "HShiftMultiply",
                typeof(double),
                typeof(SizerShifterControl),
                new FrameworkPropertyMetadata(0.0,
                    FrameworkPropertyMetadataOptions.AffectsArrange |
                        FrameworkPropertyMetadataOptions.AffectsRender));

        public double HShiftMultiply
        {
            get { return (double)GetValue(HShiftMultiplyProperty); }
            set { SetValue(HShiftMultiplyProperty, value); }
        }

        /// <summary>
        /// Factor on the largest child width; 0 collapses the panel when UseMinWidth is false.
        /// </summary>
        public static readonly DependencyProperty WidthMultiplyProperty =
                DependencyProperty.Register(
                    "WidthMultiply",
                    typeof(double),
                    typeof(SizerShifterControl),
                    new FrameworkPropertyMetadata(1.0,
                        FrameworkPropertyMetadataOptions.AffectsMeasure));

        public double WidthMultiply
        {
            get { return (double)GetValue(WidthMultiplyProperty); }
            set { SetValue(WidthMultiplyProperty, value); }
        }

        /// <summary>
        /// When true, only the width above MinWidth is scaled, so a factor of 0 leaves the panel at
        /// MinWidth.
        /// </summary>
        public static readonly DependencyProperty UseMinWidthProperty =
                DependencyProperty.Register(
                    "UseMinWidth",
                    typeof(bool),
                    typeof(SizerShifterControl),
                    new FrameworkPropertyMetadata(false,
                        FrameworkPropertyMetadataOptions.AffectsMeasure));

        public bool UseMinWidth
        {
            get { return (bool)GetValue(UseMinWidthProperty); }
            set { SetValue(UseMinWidthProperty, value); }
        }

        /// <summary>
        /// Applied to the largest child height the same way WidthMultiply is applied to width.
        /// </summary>
        public static readonly DependencyProperty HeightMultiplyProperty =
                DependencyProperty.Register(
                    "HeightMultiply",
                    typeof(double),
                    typeof(SizerShifterControl),
                    new FrameworkPropertyMetadata(1.0,
                        FrameworkPropertyMetadataOptions.AffectsMeasure));

        public double HeightMultiply
        {
            get { return (double)GetValue(HeightMultiplyProperty); }
            set { SetValue(HeightMultiplyProperty, value); }
        }

        public static readonly DependencyProperty UseMinHeightProperty =
                DependencyProperty.Register(
                    "UseMinHeight",
                    typeof(bool),
                    typeof(SizerShifterControl),
                    new FrameworkPropertyMetadata(false,
                        FrameworkPropertyMetadataOptions.AffectsMeasure));

        public bool UseMinHeight
        {
            get { return (bool)GetValue(UseMinHeightProperty); }
            set { SetValue(UseMinHeightProperty, value); }
        }
        

        protected override Size MeasureOverride(Size constraint)
        {
            base.MeasureOverride(constraint);

            // try to become as small as possible
            Size desiredSize = new Size(0, 0);
            // Infinite space gives each child its natural size instead of one squeezed by the
            // panel's current size.
            foreach (UIElement internalChild in InternalChildren)
            {
                internalChild.Measure(new Size(
                    Double.PositiveInfinity,
                    Double.PositiveInfinity));
                desiredSize.Width = Math.Max(desiredSize.Width,
                    internalChild.DesiredSize.Width);
                desiredSize.Height = Math.Max(desiredSize.Height,
                    internalChild.DesiredSize.Height);
            }

            double width;
            if (UseMinWidth)
            {
                // Largest child 200 wide, MinWidth 50, factor 0.5: with UseMinWidth (200 - 50) *
                // 0.5 + 50 = 125, without it 200 * 0.5 = 100.
                width = (desiredSize.Width - MinWidth) *
                    WidthMultiply + MinWidth;
            }
            else
            {
                width = desiredSize.Width * WidthMultiply;
            }
            double height;
            if (UseMinHeight)
            {
                height = (desiredSize.Height - MinHeight) *
                    HeightMultiply + MinHeight;
            }
            else
            {
                height = desiredSize.Height * HeightMultiply;
            }
            
            // An unbounded constraint leaves the scaled size unchanged.
            if (width > constraint.Width)
            {
                width = constraint.Width;
            }
            if (height > constraint.Height)
            {
                height = constraint.Height;
            }

            return new Size(width, height);
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            foreach (UIElement internalChild in InternalChildren)
            {
                // Children keep full desired size even when the panel measured smaller, so parts
                // can lie outside it: a child 200 high with VShiftMultiply -0.25 is placed at y =
                // -50.
                Size availableDimensions = internalChild.DesiredSize;
                Point availablePlacement = new Point(
                    availableDimensions.Width * HShiftMultiply,
                    availableDimensions.Height * VShiftMultiply);
                internalChild.Arrange(new Rect(availablePlacement,
                    availableDimensions));
            }
            return arrangeBounds;
        }
    }

}
