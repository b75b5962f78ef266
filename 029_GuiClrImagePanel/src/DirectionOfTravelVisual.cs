using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// One arrow of the pattern that shows a region's direction of travel: drawn across its cell,
    /// pointing at Angle (degrees, plus AngleOffset), thin or wide, in Color.
    /// </summary>
    public class DirectionOfTravelVisual : FrameworkElement
    {
        private double m_angle;
        private double m_angleOffset;
        private bool m_bShowWideArrow;
        private Brush m_color = Brushes.White;

        public double Angle
        {
            get { return m_angle; }
            set { m_angle = value; InvalidateVisual(); }
        }

        public double AngleOffset
        {
            get { return m_angleOffset; }
            set { m_angleOffset = value; InvalidateVisual(); }
        }

        public bool ShowWideArrow
        {
            get { return m_bShowWideArrow; }
            set { m_bShowWideArrow = value; InvalidateVisual(); }
        }

        public Brush Color
        {
            get { return m_color; }
            set { m_color = value; InvalidateVisual(); }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            double width = RenderSize.Width, height = RenderSize.Height;
            if (width <= 0 || height <= 0)
                return;

            // An arrow along +x through the cell's centre, its head at the right.
            double length = 0.8 * width, half = (m_bShowWideArrow ? 0.2 : 0.1) * height;
            var centre = new Point(width / 2, height / 2);
            var tail = new Point(centre.X - length / 2, centre.Y);
            var head = new Point(centre.X + length / 2, centre.Y);
            var shaft = new Point(head.X - 2 * half, centre.Y);
            var arrow = VisualAnalyticGeometry.MakePolygonGeometry(new List<Point>
            {
                head,
                new Point(shaft.X, centre.Y - half),
                new Point(shaft.X, centre.Y - half / 2),
                new Point(tail.X, centre.Y - half / 2),
                new Point(tail.X, centre.Y + half / 2),
                new Point(shaft.X, centre.Y + half / 2),
                new Point(shaft.X, centre.Y + half)
            });
            arrow.Transform = new RotateTransform(m_angle + m_angleOffset, centre.X, centre.Y);
            drawingContext.DrawGeometry(m_color, null, arrow);
        }
    }
}
