using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace GuiClr.ImagePanel
{
    using Geometry = System.Windows.Media.Geometry;

    /// <summary>
    /// The plane geometry the analytic regions are edited with: the shapes drawn for regions,
    /// corners and beams, and the tests an edit must pass (no self-crossing polygon, corners neither
    /// in line nor on top of each other). Points are in drawing-canvas coordinates.
    /// </summary>
    public static class VisualAnalyticGeometry
    {
        /// <summary>
        /// Corners closer than this (in canvas units) are one corner.
        /// </summary>
        public const double k_minCornerDistance = 5;

        /// <summary>
        /// A corner this close (in canvas units) to the line through its neighbours is on it.
        /// </summary>
        public const double k_straightTolerance = 1;

        /// <summary>
        /// The pointer picks an edge within this distance (in canvas units).
        /// </summary>
        public const double k_nearEdgeDistance = 4;

        /// <summary>
        /// How an edge lies on the screen: level, upright, rising to the right ("/") or falling to
        /// the right ("\").
        /// </summary>
        public enum Inclination
        {
            Horizontal,
            Vertical,
            Diagonal,
            AntiDiagonal
        }

        /// <summary>
        /// The line through two points, used to slide a dragged edge's ends along its neighbours.
        /// </summary>
        public class Segment
        {
            public Segment(Point start, Point end)
            {
                Start = start;
                End = end;
            }

            public Point Start { get; }

            public Point End { get; }

            /// <summary>
            /// Where the line through point, parallel to the given segment, meets this segment's
            /// line; the segment's own start when the two are parallel.
            /// </summary>
            public Point Projection(Segment parallel, Point point)
            {
                Vector direction = End - Start;
                Vector parallelDirection = parallel.End - parallel.Start;
                double denominator = Vector.CrossProduct(direction, parallelDirection);
                if (Math.Abs(denominator) < 1e-9)
                    return Start;
                double t = Vector.CrossProduct(point - Start, parallelDirection) / denominator;
                return Start + t * direction;
            }
        }

        public static Point Midpoint(Point a, Point b)
        {
            return new Point((a.X + b.X) / 2, (a.Y + b.Y) / 2);
        }

        /// <summary>
        /// The point at the given distance from through, on the perpendicular to the line from
        /// from to through; left picks the side to the left of that direction on the screen.
        /// </summary>
        public static Point PointOnPerpendicular(Point from, Point through, double distance, bool left)
        {
            Vector direction = through - from;
            if (direction.Length == 0)
                return through;
            direction.Normalize();
            var normal = left ? new Vector(direction.Y, -direction.X) : new Vector(-direction.Y, direction.X);
            return through + distance * normal;
        }

        public static bool AreTooClose(Point a, Point b)
        {
            return (a - b).Length < k_minCornerDistance;
        }

        /// <summary>
        /// True when current lies on the line from previous to next (within the tolerance).
        /// </summary>
        public static bool AreStraight(Point previous, Point current, Point next)
        {
            return DistanceToLine_(current, previous, next) <= k_straightTolerance;
        }

        public static Inclination GetInclination(Point a, Point b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double angle = Math.Abs(Math.Atan2(dy, dx) * 180 / Math.PI);
            if (angle < 22.5 || angle > 157.5)
                return Inclination.Horizontal;
            if (angle > 67.5 && angle < 112.5)
                return Inclination.Vertical;
            // Screen y grows downwards: a rising edge has dx and dy of opposite signs.
            return dx * dy < 0 ? Inclination.Diagonal : Inclination.AntiDiagonal;
        }

        /// <summary>
        /// The index i of the polygon's edge (i, i + 1) nearest to the point, if it is near enough;
        /// -1 otherwise.
        /// </summary>
        public static int GetIndexOfNearEdge(Point point, List<Point> polygon)
        {
            int nearest = -1;
            double nearestDistance = k_nearEdgeDistance;
            for (int i = 0; i < polygon.Count; ++i)
            {
                double distance = DistanceToSegment_(point, polygon[i], polygon[(i + 1) % polygon.Count]);
                if (distance <= nearestDistance)
                {
                    nearest = i;
                    nearestDistance = distance;
                }
            }
            return nearest;
        }

        /// <summary>
        /// True when the polygon, its corner index moved to the point, would cross itself.
        /// </summary>
        public static bool SelfCrossingIfOneMoved(List<Point> polygon, int index, Point moved)
        {
            var points = new List<Point>(polygon);
            points[index] = moved;
            return IsSelfCrossing(points);
        }

        /// <summary>
        /// True when the polygon, its corners index and index + 1 moved to the points, would cross
        /// itself.
        /// </summary>
        public static bool SelfCrossingIfTwoMoved(List<Point> polygon, int index, Point moved, Point nextMoved)
        {
            var points = new List<Point>(polygon);
            points[index] = moved;
            points[(index + 1) % points.Count] = nextMoved;
            return IsSelfCrossing(points);
        }

        /// <summary>
        /// True when two edges that do not share a corner cross or touch.
        /// </summary>
        public static bool IsSelfCrossing(List<Point> polygon)
        {
            int count = polygon.Count;
            for (int i = 0; i < count; ++i)
                for (int j = i + 2; j < count; ++j)
                {
                    if (i == 0 && j == count - 1)
                        continue;
                    if (SegmentsIntersect_(polygon[i], polygon[(i + 1) % count], polygon[j], polygon[(j + 1) % count]))
                        return true;
                }
            return false;
        }

        public static Geometry MakeRectangleGeometry(Point center, double width, double height)
        {
            return new RectangleGeometry(new Rect(center.X - width / 2, center.Y - height / 2, width, height));
        }

        public static Geometry MakeCircleGeometry(Point center, double radiusX, double radiusY)
        {
            return new EllipseGeometry(center, radiusX, radiusY);
        }

        public static Geometry MakePolygonGeometry(List<Point> points)
        {
            var geometry = new PathGeometry();
            if (points.Count > 0)
                geometry.Figures.Add(new PathFigure(points[0], new[] { new PolyLineSegment(points.Skip(1), true) }, true));
            return geometry;
        }

        public static Geometry MakeTranslatedPolygonGeometry(List<Point> points, Vector delta)
        {
            return MakePolygonGeometry(points.Select(point => point + delta).ToList());
        }

        public static Geometry MakeModifiedPolygonGeometry(List<Point> points, Point moved, int index)
        {
            var modified = new List<Point>(points);
            modified[index] = moved;
            return MakePolygonGeometry(modified);
        }

        /// <summary>
        /// The corners of the geometry's outline (curves flattened); null when it has none.
        /// </summary>
        public static List<Point> GetPointsFromGeometry(Geometry geometry)
        {
            PathFigure figure = geometry.GetFlattenedPathGeometry().Figures.FirstOrDefault();
            if (figure == null)
                return null;
            var points = new List<Point> { figure.StartPoint };
            foreach (PathSegment segment in figure.Segments)
            {
                if (segment is LineSegment line)
                    points.Add(line.Point);
                else if (segment is PolyLineSegment polyLine)
                    points.AddRange(polyLine.Points);
            }
            if (points.Count > 1 && points[0] == points[points.Count - 1])
                points.RemoveAt(points.Count - 1);
            return points;
        }

        /// <summary>
        /// True when the geometry's outline is one closed figure (an intersection can split a
        /// region in two, or leave nothing).
        /// </summary>
        public static bool IsGeometryFormingOnePolygon(Geometry geometry)
        {
            return geometry.GetFlattenedPathGeometry().Figures.Count == 1;
        }

        private static double DistanceToLine_(Point point, Point a, Point b)
        {
            Vector direction = b - a;
            if (direction.Length == 0)
                return (point - a).Length;
            return Math.Abs(Vector.CrossProduct(direction, point - a)) / direction.Length;
        }

        private static double DistanceToSegment_(Point point, Point a, Point b)
        {
            Vector direction = b - a;
            double lengthSquared = direction.LengthSquared;
            if (lengthSquared == 0)
                return (point - a).Length;
            double t = Math.Max(0, Math.Min(1, ((point - a) * direction) / lengthSquared));
            return (point - (a + t * direction)).Length;
        }

        private static bool SegmentsIntersect_(Point a, Point b, Point c, Point d)
        {
            double d1 = Vector.CrossProduct(d - c, a - c), d2 = Vector.CrossProduct(d - c, b - c);
            double d3 = Vector.CrossProduct(b - a, c - a), d4 = Vector.CrossProduct(b - a, d - a);
            if (((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0)))
                return true;
            return (d1 == 0 && OnSegment_(c, d, a)) || (d2 == 0 && OnSegment_(c, d, b)) ||
                   (d3 == 0 && OnSegment_(a, b, c)) || (d4 == 0 && OnSegment_(a, b, d));
        }

        private static bool OnSegment_(Point a, Point b, Point p)
        {
            return Math.Min(a.X, b.X) <= p.X && p.X <= Math.Max(a.X, b.X) && Math.Min(a.Y, b.Y) <= p.Y && p.Y <= Math.Max(a.Y, b.Y);
        }
    }
}
