/*
 * Draws one detection rectangle as a WPF element: an optional fill and border over Box, then
 * optional corner marks chosen by CornerType, either L-shaped angles stroked with CornerPen or
 * small filled squares. All appearance values are dependency properties, so styles can set them,
 * but only a change of Box or of Style invalidates the element. Draw exposes the render path so a
 * containing element can paint this box straight into its own DrawingContext, and a box that is
 * not visible paints nothing either way.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace GuiClr.ImagePanel.Analytics
{
    public class BoundingBox : FrameworkElement
    {
        /// <summary>
        /// Registers the six properties before any instance exists; only Box gets a change
        /// callback, so setting a pen, brush or CornerType alone does not request a redraw of this
        /// element.
        /// </summary>
        static BoundingBox()
        {
            BoxProperty = DependencyProperty.Register("Box",
                typeof(Rect),
                typeof(BoundingBox),
                    new UIPropertyMetadata(default(Rect), OnPropertyChanged_));
            BorderPenProperty = DependencyProperty.Register("BorderPen",
                typeof(Pen),
                typeof(BoundingBox),
                    new UIPropertyMetadata(null));
            FillBrushProperty = DependencyProperty.Register("FillBrush",
                typeof(Brush),
                typeof(BoundingBox),
                    new UIPropertyMetadata(null));
            CornerPenProperty = DependencyProperty.Register("CornerPen",
                typeof(Pen),
                typeof(BoundingBox),
                    new UIPropertyMetadata(null));
            CornerBrushProperty = DependencyProperty.Register("CornerBrush",
                typeof(Brush),
                typeof(BoundingBox),
                    new UIPropertyMetadata(null));
            CornerTypeProperty = DependencyProperty.Register("CornerType",
                typeof(BoundingBoxCornerType),
                typeof(BoundingBox),
                    new UIPropertyMetadata(null)
                );

            // Applying a new Style, as the chip wrapper does on each update, runs the same
            // callback, so style-driven pens and brushes take effect on the next render.
            StyleProperty.OverrideMetadata(typeof(BoundingBox),
                new FrameworkPropertyMetadata(OnPropertyChanged_));
        }

        public Rect Box
        {
            get { return (Rect)GetValue(BoxProperty); }
            set { SetValue(BoxProperty, value); }
        }

        public Pen BorderPen
        {
            get { return (Pen)GetValue(BorderPenProperty); }
            set { SetValue(BorderPenProperty, value); }
        }

        public Brush FillBrush
        {
            get { return (Brush)GetValue(FillBrushProperty); }
            set { SetValue(FillBrushProperty, value); }
        }

        public Pen CornerPen
        {
            get { return (Pen)GetValue(CornerPenProperty); }
            set { SetValue(CornerPenProperty, value); }
        }

        public Brush CornerBrush
        {
            get { return (Brush)GetValue(CornerBrushProperty); }
            set { SetValue(CornerBrushProperty, value); }
        }

        public BoundingBoxCornerType CornerType
        {
            get { return (BoundingBoxCornerType)GetValue(CornerTypeProperty); }
            set { SetValue(CornerTypeProperty, value); }
        }

        /// <summary>
        /// Lets another element, such as the overlay canvas, paint this box into its own
        /// DrawingContext through the normal render path.
        /// </summary>
        public void Draw(DrawingContext drawingContext)
        {
            OnRender(drawingContext);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Hidden and Collapsed both skip drawing, including calls that come through Draw.
            if (Visibility != Visibility.Visible)
                return;

            base.OnRender(drawingContext);

            // try to avoid blur on horizontal/vertical lines
            RenderOptions.SetEdgeMode(this, EdgeMode.Aliased);

            // The border goes down first so the corner marks land on top of it; a CornerType other
            // than Angle or Square leaves just the rectangle.
            DrawBox_(drawingContext, BorderPen);
            switch (CornerType)
            {
                case BoundingBoxCornerType.Angle:
                    DrawAngleCorners_(drawingContext);
                    break;
                case BoundingBoxCornerType.Square:
                    DrawSquareCorners_(drawingContext);
                    break;
            }
        }

        /// <summary>
        /// Either FillBrush or borderPen may be null, and DrawRectangle then leaves out that part.
        /// </summary>
        protected virtual void DrawBox_(DrawingContext drawingContext, Pen borderPen)
        {
            drawingContext.DrawRectangle(FillBrush, borderPen, Box);
        }

        protected virtual void DrawAngleCorners_(DrawingContext drawingContext)
        {
            // Without a CornerPen there is nothing to stroke, so angle corners are skipped while
            // the border stays.
            if (CornerPen == null)
                return;

            // calculate corner length
            var inset = 0.0;
            // Shifts the corner rectangle so the outer edges of both strokes line up: BorderPen 3
            // and CornerPen 1 give inset 1, so a corner line centred 1 outside Box reaches 1.5
            // outside, as the border does. A thicker CornerPen gives a negative inset and pulls
            // the rectangle in, and a missing BorderPen leaves the inset at 0.
            if (BorderPen != null && CornerPen != null)
                inset = 0.5 * (BorderPen.Thickness - CornerPen.Thickness);
            var cornerRect = new Rect(Box.Left - inset,
                Box.Top - inset,
                Box.Width + 2 * inset,
                Box.Height + 2 * inset);
            // Arms are a quarter of the shorter side, capped at 15: a 40 by 100 rectangle gives
            // 10, and a 200 by 300 one gives 15.
            var cornerLength = Math.Min(15, 0.25 * Math.Min(cornerRect.Width, cornerRect.Height));

            // draw corners
            var geometry = new StreamGeometry();
            using (var ctx = geometry.Open())
            {
                // One open, unfilled figure walks the perimeter counter-clockwise on screen,
                // starting on the top edge; segments passed false for isStroked only move the pen,
                // so the drawn result is four L-shaped corners with the middle of each side left
                // empty.
                ctx.BeginFigure(new Point(cornerRect.Left + cornerLength, cornerRect.Top), false, false);
                ctx.LineTo(new Point(cornerRect.Left, cornerRect.Top), true, false);
                ctx.LineTo(new Point(cornerRect.Left, cornerRect.Top + cornerLength), true, false);
                ctx.LineTo(new Point(cornerRect.Left, cornerRect.Bottom - cornerLength), false, false);
                ctx.LineTo(new Point(cornerRect.Left, cornerRect.Bottom), true, false);
                ctx.LineTo(new Point(cornerRect.Left + cornerLength, cornerRect.Bottom), true, false);
                ctx.LineTo(new Point(cornerRect.Right - cornerLength, cornerRect.Bottom), false, false);
                ctx.LineTo(new Point(cornerRect.Right, cornerRect.Bottom), true, false);
                ctx.LineTo(new Point(cornerRect.Right, cornerRect.Bottom - cornerLength), true, false);
                ctx.LineTo(new Point(cornerRect.Right, cornerRect.Top + cornerLength), false, false);
                ctx.LineTo(new Point(cornerRect.Right, cornerRect.Top), true, false);
                ctx.LineTo(new Point(cornerRect.Right - cornerLength, cornerRect.Top), true, false);
            }

            // Stroke only; the corner figure has no fill.
            drawingContext.DrawGeometry(null, CornerPen, geometry);
        }

        protected virtual void DrawSquareCorners_(DrawingContext drawingContext)
        {
            // The square side is a tenth of the shorter side, capped at 4 and rounded half to
            // even: 25 gives 2.5 and then 2, 30 gives 3, 40 or more gives 4, and 5 or less gives
            // 0, so the squares vanish.
            double squareLength = Math.Round(Math.Min(4.0, Math.Min(Box.Width, Box.Height) * 0.1));
            var geometry = new GeometryGroup();
            // Unlike the angle corners, the squares sit inside Box, flush with each corner.
            geometry.Children.Add(new RectangleGeometry(new Rect(Box.Left,
                Box.Top,
                squareLength,
                squareLength)));
            geometry.Children.Add(new RectangleGeometry(new Rect(Box.Right - squareLength,
                Box.Top,
                squareLength,
                squareLength)));
            geometry.Children.Add(new RectangleGeometry(new Rect(Box.Left,
                Box.Bottom - squareLength,
                squareLength,
                squareLength)));
            geometry.Children.Add(new RectangleGeometry(new Rect(Box.Right - squareLength,
                Box.Bottom - squareLength,
                squareLength,
                squareLength)));

            // Squares take CornerBrush for their fill and BorderPen for their outline; CornerPen
            // is not used here.
            drawingContext.DrawGeometry(CornerBrush, BorderPen, geometry);
        }

        /// <summary>
        /// Shared change callback for Box and Style; any other dependency object is ignored.
        /// </summary>
        private static void OnPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var meta = obj as BoundingBox;
            if (meta != null)
                meta.InvalidateVisual();
        }

        /// <summary>
        /// Assigned once in the static constructor rather than inline.
        /// </summary>
        public static readonly DependencyProperty BoxProperty;
        public static readonly DependencyProperty BorderPenProperty;
        public static readonly DependencyProperty FillBrushProperty;
        public static readonly DependencyProperty CornerPenProperty;
        public static readonly DependencyProperty CornerBrushProperty;
        public static readonly DependencyProperty CornerTypeProperty;
    }
}
