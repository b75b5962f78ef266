using System;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using GuiClr.Utils;
using GuiClr.WpfBase;

namespace GuiClr.Geometry
{
    /// <summary>
    /// This class represents a concave/convex polygon, e.g. a banana, amoeba or rectangle with up to four sides.  When two points
    /// are provided, a rectangle is formed.
    /// </summary>
    public class Quad
    {
        /// <summary>
        /// Corners are stored as given, with no reordering or validation. The methods below assume
        /// the order A, B, C, D around the outline.
        /// </summary>
        public Quad(Point a, Point b, Point c, Point d)
        {
            A = a;
            B = b;
            C = c;
            D = d;
        }

        /// <summary>
        /// Rectangle from 2 points: Dependent on if b.x &gt; a.x &amp;&amp; b.y &gt; a.y.
        /// </summary>
        public Quad(Point a, Point b)
            : this(a, new Point(b.X, a.Y), b, new Point(a.X, b.Y))
        {
        }

        /// <summary>
        /// A rectangle from a system.Windows.Rect instance.
        /// </summary>
        /// <param name="rect">The rectangle to create a quad for.</param>
        public Quad(Rect rect) : this(rect.TopLeft, rect.BottomRight)
        {
        }

        /// <summary>
        /// Gets the top-left corner of the quad.
        /// </summary>
        public virtual Point A { get; }

        /// <summary>
        /// Gets the top-right corner of the quad.
        /// </summary>
        public virtual Point B { get; }

        /// <summary>
        /// Gets the bottom-right corner of the quad.
        /// </summary>
        public virtual Point C { get; }

        /// <summary>
        /// Gets the bottom-left corder of the quad.
        /// </summary>
        public virtual Point D { get; }

        public override bool Equals(object other)
        {
            // The same reference short-circuits before any point is compared.
            if (this == other)
                return true;

            if (!(other is Quad otherQuad))
                return false;

            // Points must match exactly under some cyclic rotation. The same corners in reversed
            // winding do not compare equal.
            return Equals_(otherQuad, (left, right) => left.Equals(right));
        }

        //---------------------------------------------------------------------
        public bool IsRoughlyEqualTo(
            Quad other,
            double allowedVariation = double.Epsilon)
        {
            // The tolerance is applied per point. The default of double.Epsilon makes this nearly
            // an exact comparison.
            if (this == other)
                return true;

            if (other == null)
                return false;

            return Equals_(other,
                (left, right) =>
                    left.IsRoughlyEqualTo(right, allowedVariation));
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// A routine that checks for equality between two quad instances for any cyclic rotation of the points. 
        /// </summary>
        /// <param name="other">The other instance to compare with.</param>
        /// <returns>
        /// <see langword="true"/> if both quads are the same regardless of which point the cycle starts at;
        /// <see langword="false"/> if the quad points are different for every rotation of the cycle.
        /// </returns>
        /// <remarks>As an example, if the points of this quad are [A, B, C, D] then the following comparisons will return <see langword="true"/>:
        /// [A, B, C, D] (this)
        /// [B, C, D, A]
        /// [C, D, A, B]
        /// [D, A, B, C]
        /// while the following comparisons will return <see langword="false"/>:
        /// [D, B, C, A]
        /// [B, D, A, C]
        /// [C, A, D, B]
        /// [A, C, B, D]
        /// </remarks>
        private bool Equals_(
            Quad other,
            Func<Point, Point, bool> pointCheck)
        {
            // Only the four rotations are tried, never reflections, so both quads must share the
            // same winding direction.
            var myPoints = new List<Point>() { A, B, C, D };
            var otherPointSets = new List<IEnumerable<Point>>() {
                new List<Point>() { other.A, other.B, other.C, other.D },
                new List<Point>() { other.B, other.C, other.D, other.A },
                new List<Point>() { other.C, other.D, other.A, other.B },
                new List<Point>() { other.D, other.A, other.B, other.C }
            };

            bool IsMatch(
                IEnumerable<Point> otherPoints)
            {
                // Checks that all pairs of points between this quad and the other quad are identical
                return myPoints.Zip(otherPoints, (myPoint, otherPoint) => new { myPoint, otherPoint })
                    .All(pair => pointCheck(pair.myPoint, pair.otherPoint));
            }

            return otherPointSets
                .Any(otherPoints => IsMatch(otherPoints));
        }

        public virtual Quad AspectRatioCorrectRoi(
            Rect sourceDisplay,
            Size requestedSize)
        {
            // A quad whose bounds are empty or zero-area, or an empty or zero-area requested size,
            // is returned unchanged, which also avoids dividing by a zero height.
            if (ToBoundingRect().IsEmptyOrZeroArea() || new Rect(requestedSize).IsEmptyOrZeroArea())
                return this;

            // This quad is normalised to sourceDisplay. Aspect ratios are compared in display
            // units, because normalised width and height scale differently.
            Quad denormedRoi = Denormalize(sourceDisplay);
            var denormBounds = denormedRoi.ToBoundingRect();

            double roiAspectRatio = denormBounds.Width / denormBounds.Height;
            // The aspect ratio is the ratio of the <em>output</em> image
            double requestedAspectRatio = requestedSize.Width / requestedSize.Height;

            // Is the control area's aspect ratio the same as the actual ROI's?
            if (Math.Abs(roiAspectRatio - requestedAspectRatio) < double.Epsilon)
                return this;

            Quad newROI = denormedRoi;

            // Aspect ratio of the control area is greater than the actual ROI's
            if (requestedAspectRatio > roiAspectRatio)
            {
                // Fix the height and expand the width to match the aspect ratio
                var bounds = newROI.ToBoundingRect();
                // The width is capped at the display width. Example: a 100x100 ROI at 16:9 gives
                // newWidth 177.8, adding 38.9 on each side.
                var newWidth = Math.Min(bounds.Height * requestedAspectRatio, sourceDisplay.Width);
                var deltaWidth = (newWidth - bounds.Width) / 2;
                // ExpandBy pushes each coordinate away from the centroid. Coordinates equal to the
                // centroid do not move.
                newROI = newROI.ExpandBy(deltaWidth, 0);

                // Make sure the result is inside the sensor size...
                // If still the new horizontal dimension is greater than the sensor's width...
                bounds = newROI.ToBoundingRect();
                var newHeight = bounds.Width / requestedAspectRatio;
                // This only differs when the width was capped; the height then shrinks to restore
                // the ratio. Example: display 1920 wide, ROI 1800x1000, ratio 2.0 gives width
                // 1920, height 960, so deltaHeight is -20.
                if (Math.Abs(newHeight - bounds.Height) > double.Epsilon)
                {
                    // Fix the width at the sensor width and find the new height to preserve
                    // the control area's aspect ratio, and add half the new height
                    // to existing height
                    var deltaHeight = (newHeight - bounds.Height) / 2;
                    newROI = newROI.ExpandBy(0, deltaHeight);
                }
            }
            else
            {
                // Fix the width and expand the height to match the aspect ratio
                var bounds = newROI.ToBoundingRect();
                // The height is capped at the display height, mirroring the wider case.
                var newHeight = Math.Min(bounds.Width / requestedAspectRatio, sourceDisplay.Height);
                var deltaHeight = (newHeight - bounds.Height) / 2;
                newROI = newROI.ExpandBy(0, deltaHeight);

                // Make sure the result is inside the sensor size...
                bounds = newROI.ToBoundingRect();
                var newWidth = bounds.Height * requestedAspectRatio;
                // This only differs when the height was capped; the width then shrinks to restore
                // the ratio.
                if (Math.Abs(newWidth - bounds.Width) > double.Epsilon)
                {
                    // Fix the height at the sensor height and find the new width to preserve
                    // the control area's aspect ratio, and add half the new width
                    // to existing width
                    var deltaWidth = (newWidth - bounds.Width) / 2;
                    newROI = newROI.ExpandBy(deltaWidth, 0);
                }
            }
            // Because the larger new roi might move the small box out of the big box...
            return newROI.MoveIntoBounds(sourceDisplay)
                         .Normalize(sourceDisplay);
        }

        public Quad Clip(double min,
                            double max)
        {
            return new Quad(A.Clip(min, max),
                               B.Clip(min, max),
                               C.Clip(min, max),
                               D.Clip(min, max));
        }

        public virtual Quad Clip(Rect rect)
        {
            return new Quad(A.ClipToBounds(rect.Bottom, rect.Top, rect.Right, rect.Left),
                               B.ClipToBounds(rect.Bottom, rect.Top, rect.Right, rect.Left),
                               C.ClipToBounds(rect.Bottom, rect.Top, rect.Right, rect.Left),
                               D.ClipToBounds(rect.Bottom, rect.Top, rect.Right, rect.Left));
        }

        public Quad ClipToUnit()
        {
            return Clip(0, 1);
        }

        //----------------------------------------------------------------------
        public virtual Quad Denormalize(Rect rect)
        {
            return new Quad(A.Denormalize(rect),
                               B.Denormalize(rect),
                               C.Denormalize(rect),
                               D.Denormalize(rect));
        }

        //----------------------------------------------------------------------
        public Quad ExpandBy(
            double dx,
            double dy)
        {
            double stretchCoordinate(
                double coordinate,
                double center,
                double change)
            {
                // Exact comparison: a coordinate lying on the centroid line stays put.
                if (coordinate.Equals(center))
                    return coordinate;
                else if (coordinate < center)
                    return coordinate - change;
                else
                    return coordinate + change;
            };

            // The mean of the four corners; for a rectangle this is its centre.
            var centroid = new Point(
                (A.X + B.X + C.X + D.X) / 4.0,
                (A.Y + B.Y + C.Y + D.Y) / 4.0);

            Point stretchPoint(Point point)
            {
                return new Point(
                    stretchCoordinate(point.X, centroid.X, dx),
                    stretchCoordinate(point.Y, centroid.Y, dy));
            };

            return new Quad(
                stretchPoint(A),
                stretchPoint(B),
                stretchPoint(C),
                stretchPoint(D));
        }

        public Quad MoveIntoBounds(Rect bounds)
        {
            var boundingRect = ToBoundingRect();
            // The left and top terms only push right or down, and the right and bottom terms only
            // push left or up. Example: bounds 0..100 and quad 90..120 give an offset of -20,
            // moving it to 70..100. The quad is moved, never resized.
            var offset = new Vector(
                LimitOperations.LimitTo(bounds.Left - boundingRect.Left, 0.0, double.MaxValue)
                    + LimitOperations.LimitTo(bounds.Right - boundingRect.Right, double.MinValue, 0.0),
                LimitOperations.LimitTo(bounds.Top - boundingRect.Top, 0.0, double.MaxValue)
                    + LimitOperations.LimitTo(bounds.Bottom - boundingRect.Bottom, double.MinValue, 0.0));
            return new Quad(A + offset, B + offset, C + offset, D + offset);
        }

        public Quad Normalize(Rect referenceRect)
        {
            return new Quad(A.Normalize(referenceRect),
                               B.Normalize(referenceRect),
                               C.Normalize(referenceRect),
                               D.Normalize(referenceRect));
        }

        public virtual Quad Transform(ITransform transform)
        {
            return new Quad(
                transform.Transform(A),
                transform.Transform(B),
                transform.Transform(C),
                transform.Transform(D));
        }

        public virtual Rect ToBoundingRect()
        {
            // These are axis-aligned bounds of the corners, so for a rotated or skewed quad they
            // enclose more than the quad itself.
            double minX = NumericOps.Min(A.X, B.X, C.X, D.X);
            double minY = NumericOps.Min(A.Y, B.Y, C.Y, D.Y);
            double maxX = NumericOps.Max(A.X, B.X, C.X, D.X);
            double maxY = NumericOps.Max(A.Y, B.Y, C.Y, D.Y);
            return new Rect(new Point(minX, minY), new Point(maxX, maxY));
        }
    }
}
