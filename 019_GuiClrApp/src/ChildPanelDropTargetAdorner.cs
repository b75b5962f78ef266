/*
 * Draws an animated drop-target highlight over an adorned element: a rectangle filled and outlined
 * with a brush and pen looked up as resources. The constructor starts an endless animation of the
 * Inflation dependency property. Because that property is registered to affect rendering, each
 * animated value triggers OnRender, which grows or shrinks the element's bounds by the current
 * value.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace GuiClr.App
{
    public class ChildPanelDropTargetAdorner : Adorner
    {
        public static readonly DependencyProperty InflationProperty =
            DependencyProperty.Register(nameof(Inflation), typeof(double),
                typeof(ChildPanelDropTargetAdorner),
                new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender));

        public ChildPanelDropTargetAdorner(UIElement adornee) : base(adornee)
        {
            m_brush = (Brush)this.TryFindResource("DropTargetBrush");
            m_pen = (Pen)this.TryFindResource("DropTargetPenBold");

            // Hit testing is off so the overlay never takes mouse or drag input meant for the
            // element beneath it.
            this.IsHitTestVisible = false;

            var animation = new DoubleAnimation(-2, 2, new Duration(TimeSpan.FromMilliseconds(500)));
            animation.RepeatBehavior = RepeatBehavior.Forever;
            animation.AutoReverse = true;

            var easing = new SineEase();
            easing.EasingMode = EasingMode.EaseInOut;

            animation.EasingFunction = easing;

            this.BeginAnimation(InflationProperty, animation);
        }

        public double Inflation
        {
            get { return (double)this.GetValue(InflationProperty); }

            set { this.SetValue(InflationProperty, value); }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            var rect = new Rect(0, 0, this.RenderSize.Width, this.RenderSize.Height);
            var inflation = this.Inflation;

            // Inflate adds the value on every side, so at -2 a 100x40 element draws as 96x36 at
            // (2,2), and at 2 it draws as 104x44 at (-2,-2).
            rect.Inflate(inflation, inflation);
            drawingContext.DrawRectangle(m_brush, m_pen, rect);
        }

        // Member Variables
        private Pen m_pen;
        private Brush m_brush;

    }
}
