using System.Windows;

namespace GuiClr.Geometry
{
    /// <summary>
    /// A straight line segment between two points, such as the line 029's distance overlay draws
    /// between two detected objects.
    /// </summary>
    public class Line
    {
        public Line(Point a, Point b)
        {
            A = a;
            B = b;
        }

        /// <summary>
        /// Gets the start point of the line.
        /// </summary>
        public Point A { get; }

        /// <summary>
        /// Gets the end point of the line.
        /// </summary>
        public Point B { get; }
    }
}
