using System.Windows;
using GuiClr.Geometry;

namespace GuiClr.App
{
    // The shape halves of the two ROI geometries (their transforms stand in RectilinearRoiGeometry.cs and
    // FisheyeRoiGeometry.cs): a rectangle, and a quad whose bounding rectangle is its extent.
    public partial class RectilinearRoiGeometry
    {
        private readonly Rect m_rect;

        public RectilinearRoiGeometry(Rect rect)
        {
            m_rect = rect;
        }

        public override Rect BoundingRectangle
        {
            get { return m_rect; }
        }
    }

    public partial class FisheyeRoiGeometry
    {
        public FisheyeRoiGeometry(Quad quad)
        {
            Quad = quad;
        }

        public Quad Quad { get; }

        public override Rect BoundingRectangle
        {
            get { return Quad.ToBoundingRect(); }
        }
    }
}
