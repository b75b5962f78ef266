using System.Collections.Generic;
using System.Windows;
using GuiClr.ImagePanel;
using Xunit;

namespace Tests.ImagePanel
{
    /// <summary>
    /// Editing an analytic region: a corner or edge move that would make the polygon cross itself
    /// is refused, the pointer picks the edge it is on, and a dragged edge keeps its direction while
    /// its ends slide along the neighbouring edges.
    /// </summary>
    public class VisualAnalyticGeometryTests
    {
        private static readonly List<Point> Square = new List<Point>
        {
            new Point(0, 0), new Point(100, 0), new Point(100, 100), new Point(0, 100)
        };

        [Fact]
        public void A_move_that_makes_the_region_cross_itself_is_refused()
        {
            Assert.False(VisualAnalyticGeometry.IsSelfCrossing(Square));
            Assert.False(VisualAnalyticGeometry.SelfCrossingIfOneMoved(Square, 2, new Point(150, 150)));
            // The bottom right corner dragged past the left edge: the bowtie crosses.
            Assert.True(VisualAnalyticGeometry.SelfCrossingIfOneMoved(Square, 2, new Point(-50, 50)));
            // The right edge (corners 1 and 2) dragged outwards, then past the left edge.
            Assert.False(VisualAnalyticGeometry.SelfCrossingIfTwoMoved(Square, 1, new Point(150, 0), new Point(150, 100)));
            Assert.True(VisualAnalyticGeometry.SelfCrossingIfTwoMoved(Square, 1, new Point(-50, 100), new Point(-50, 0)));
        }

        [Fact]
        public void A_dragged_edge_is_picked_by_the_pointer_and_slides_along_its_neighbours()
        {
            Assert.Equal(1, VisualAnalyticGeometry.GetIndexOfNearEdge(new Point(102, 40), Square));
            Assert.Equal(3, VisualAnalyticGeometry.GetIndexOfNearEdge(new Point(1, 60), Square));
            Assert.Equal(-1, VisualAnalyticGeometry.GetIndexOfNearEdge(new Point(50, 50), Square));
            Assert.Equal(VisualAnalyticGeometry.Inclination.Vertical, VisualAnalyticGeometry.GetInclination(Square[1], Square[2]));
            Assert.Equal(VisualAnalyticGeometry.Inclination.Horizontal, VisualAnalyticGeometry.GetInclination(Square[2], Square[3]));
            Assert.Equal(VisualAnalyticGeometry.Inclination.Diagonal, VisualAnalyticGeometry.GetInclination(new Point(0, 100), new Point(100, 0)));

            // Edge 1 of a trapezoid dragged to x = 120: its ends stay on the slanted neighbours.
            var top = new VisualAnalyticGeometry.Segment(new Point(0, 0), new Point(100, 20));
            var edge = new VisualAnalyticGeometry.Segment(new Point(100, 20), new Point(100, 80));
            var bottom = new VisualAnalyticGeometry.Segment(new Point(100, 80), new Point(0, 100));
            AssertNear(new Point(120, 24), top.Projection(edge, new Point(120, 50)));
            AssertNear(new Point(120, 76), bottom.Projection(edge, new Point(120, 50)));
        }

        private static void AssertNear(Point expected, Point actual)
        {
            Assert.Equal(expected.X, actual.X, 6);
            Assert.Equal(expected.Y, actual.Y, 6);
        }
    }
}
