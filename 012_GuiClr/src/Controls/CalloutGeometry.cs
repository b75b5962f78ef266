using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace GuiClr.Controls
{
    /// <summary>
    /// Builds the outline of a callout around bounds, with one tail pointing toward target. The
    /// result is a single open path figure whose last line returns to its start point.
    /// </summary>
    public class CalloutGeometry
    {
        // The tail size, the radius of the corners, the radius of the corners that have the tails, 
        // the size of the corners that have the tails and the tolerant tail size are used when calculating the layout.

        // The distance from the start of the tail to the end of the tail
        private const double k_tailSize = 15;
        // The half size of the triangle tail.
        private const double k_halfTailSize = k_tailSize / 2.0;
        /// The size for the tail or the corner width/height that will trigger the decision to make a tail a corner tail (that has different halftail width).
        private const double k_tolerantTailSize = 10;

        // The radius of the normal callout corners.
        private const double k_cornerRadius = 3;

        // The radius of the diamond shaped corners used when there are tails on a corner.
        private const double k_cornerTailRectRadius = 15;
        // The size of the triangular tail used on the corners.
        private const double k_cornerTailSize = k_halfTailSize;

        /// <summary>
        /// The outline runs from the top-left corner down the left side, then along the bottom, up
        /// the right side and back along the top. Each side's tail segments must stay between that
        /// side's corner segments. Every check compares against the one tail.Side value, so at most
        /// one tail is drawn. bounds must not be Empty, because Rect.Inflate throws on an Empty
        /// rect.
        /// </summary>
        public static System.Windows.Media.Geometry Create( System.Windows.Rect target, System.Windows.Rect bounds )
        {
            double radiusX = k_cornerRadius;
            double radiusY = k_cornerRadius;

            Size rectRadius = new Size( radiusX, radiusY );

            System.Windows.Media.PathFigure figure = new System.Windows.Media.PathFigure();

            // The main callout rect has a corner radius of 3
            Rect middle = bounds;
            // middle's edges mark where the straight sides meet the corner arcs. For example,
            // bounds (0,0,100,50) gives middle (3,3,94,44), so the top-left arc runs from (3,0) to
            // (0,3).
            middle.Inflate( -radiusX, -radiusY );

            // The corner rect
            Rect corner = bounds;
            // corner's edges mark where a diagonal corner tail leaves and rejoins the outline, 15
            // in from each edge. If bounds is under 30 wide or tall, Inflate turns corner into
            // Rect.Empty, whose edges are infinite.
            corner.Inflate( -k_tailSize, -k_tailSize );

            // The tail side decides which single side or corner gets a tail.
            CalloutTail tail = CalloutTail.Create( target, bounds, true );

            // If the tail is on the left then the left corners will be diamond shaped and the rect will start in the middle of the corners.
            if( tail.Side == CalloutTailSide.TopLeft ) {
                // With a top-left tail, the path starts at corner.Left rather than middle.Left.
                // The closing line below must end on this same point.
                figure.StartPoint = new Point( corner.Left, bounds.Top );

                // The tip of a corner tail lies 7.5 outside both edges. With bounds at (0,0), the
                // tip is at (-7.5,-7.5).
                figure.Segments.Add( new LineSegment( new Point( bounds.Left - k_cornerTailSize, bounds.Top - k_cornerTailSize ), true ) );
                figure.Segments.Add( new LineSegment( new Point( bounds.Left, corner.Top ), true ) );
            } else {
                // Otherwise, the corners are just normal rounded corners.        
                figure.StartPoint = new Point( middle.Left, bounds.Top );

                figure.Segments.Add( new ArcSegment( new Point( bounds.Left, middle.Top ), rectRadius, 90, false, SweepDirection.Counterclockwise, true ) );
            }

            // If the tail is on the left, then it will be on the left middle of the rect (but it will be offset to fit better).
            if( tail.Side == CalloutTailSide.Left ) {
                // A side tail has a base 15 wide centred on tail.Y (±7.5) and a tip 15 outside the
                // edge.
                figure.Segments.Add( new LineSegment( new Point( bounds.Left, tail.Y.Value - k_cornerTailSize ), true ) );
                figure.Segments.Add( new LineSegment( new Point( bounds.Left - k_tailSize, tail.Y.Value ), true ) );
                figure.Segments.Add( new LineSegment( new Point( bounds.Left, tail.Y.Value + k_cornerTailSize ), true ) );
            }

            if( tail.Side == CalloutTailSide.BottomLeft ) {
                figure.Segments.Add( new LineSegment( new Point( bounds.Left, corner.Bottom ), true ) );
                figure.Segments.Add( new LineSegment( new Point( bounds.Left - k_cornerTailSize, bounds.Bottom + k_cornerTailSize ), true ) );
                figure.Segments.Add( new LineSegment( new Point( corner.Left, bounds.Bottom ), true ) );
            } else {
                figure.Segments.Add( new LineSegment( new Point( bounds.Left, middle.Bottom ), true ) );
                figure.Segments.Add( new ArcSegment( new Point( middle.Left, bounds.Bottom ), rectRadius, 90, false, SweepDirection.Counterclockwise, true ) );
            }

            if( tail.Side == CalloutTailSide.Bottom ) {
                figure.Segments.Add( new LineSegment( new Point( tail.X.Value - k_cornerTailSize, bounds.Bottom ), true ) );
                figure.Segments.Add( new LineSegment( new Point( tail.X.Value, bounds.Bottom + k_tailSize ), true ) );
                figure.Segments.Add( new LineSegment( new Point( tail.X.Value + k_cornerTailSize, bounds.Bottom ), true ) );
            }

            if( tail.Side == CalloutTailSide.BottomRight ) {
                figure.Segments.Add( new LineSegment( new Point( corner.Right, bounds.Bottom ), true ) );
                figure.Segments.Add( new LineSegment( new Point( bounds.Right + k_cornerTailSize, bounds.Bottom + k_cornerTailSize ), true ) );
                figure.Segments.Add( new LineSegment( new Point( bounds.Right, corner.Bottom ), true ) );
            } else {
                figure.Segments.Add( new LineSegment( new Point( middle.Right, bounds.Bottom ), true ) );
                figure.Segments.Add( new ArcSegment( new Point( bounds.Right, middle.Bottom ), rectRadius, 90, false, SweepDirection.Counterclockwise, true ) );
            }

            if( tail.Side == CalloutTailSide.Right ) {
                figure.Segments.Add( new LineSegment( new Point( bounds.Right, tail.Y.Value + k_cornerTailSize ), true ) );
                figure.Segments.Add( new LineSegment( new Point( bounds.Right + k_tailSize, tail.Y.Value ), true ) );
                figure.Segments.Add( new LineSegment( new Point( bounds.Right, tail.Y.Value - k_cornerTailSize ), true ) );
            }

            if( tail.Side == CalloutTailSide.TopRight ) {
                figure.Segments.Add( new LineSegment( new Point( bounds.Right, corner.Top ), true ) );
                figure.Segments.Add( new LineSegment( new Point( bounds.Right + k_cornerTailSize, bounds.Top - k_cornerTailSize ), true ) );
                figure.Segments.Add( new LineSegment( new Point( corner.Right, bounds.Top ), true ) );
            } else {
                figure.Segments.Add( new LineSegment( new Point( bounds.Right, middle.Top ), true ) );
                figure.Segments.Add( new ArcSegment( new Point( middle.Right, bounds.Top ), rectRadius, 90, false, SweepDirection.Counterclockwise, true ) );
            }

            if( tail.Side == CalloutTailSide.Top ) {
                figure.Segments.Add( new LineSegment( new Point( tail.X.Value + k_cornerTailSize, bounds.Top ), true ) );
                figure.Segments.Add( new LineSegment( new Point( tail.X.Value, bounds.Top - k_tailSize ), true ) );
                figure.Segments.Add( new LineSegment( new Point( tail.X.Value - k_cornerTailSize, bounds.Top ), true ) );
            }

            // Close the figure
            if( tail.Side == CalloutTailSide.TopLeft ) {
                // This end point must equal the StartPoint chosen above; otherwise the open figure
                // leaves a gap in the outline.
                figure.Segments.Add( new LineSegment( new Point( corner.Left, bounds.Top ), true ) );
            } else {
                figure.Segments.Add( new LineSegment( new Point( middle.Left, bounds.Top ), true ) );
            }

            var geometry = new System.Windows.Media.PathGeometry() {
                Figures = { figure }
            };
            return geometry;
        }

        /// <summary>
        /// Gets the size of the main triangle tail.
        /// </summary>
        public static double TailSize
        {
            // CalloutPopup uses this as its margin, so a tail drawn outside bounds still fits
            // inside the popup.
            get
            {
                return k_tailSize;
            }
        }

        /// <summary>
        /// Gets the normal corner radius.
        /// </summary>
        public static double CornerRadius
        {
            get
            {
                return k_cornerRadius;
            }
        }
    }
}
