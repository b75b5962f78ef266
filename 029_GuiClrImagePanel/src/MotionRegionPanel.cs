/*
 * Draws the camera's motion-detection regions as one half-transparent red shape over the image
 * panel when that overlay is enabled. Region point lists are copied from the metadata and united
 * into a single geometry at render time. That geometry is drawn through a matrix built from the
 * metadata's source and input ROIs, the render size and the rotation.
 */
using GuiClr.App;
using GuiClr.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace GuiClr.ImagePanel
{
    using Geometry = System.Windows.Media.Geometry;
    public class MotionRegionPanel : MotionOverlay
    {
        static SolidColorBrush ms_redBrush = new SolidColorBrush(Colors.Red) { Opacity = mk_brushOpacity };
        static Pen ms_pen = new Pen(ms_redBrush, GeometryOps.DeScaleX(mk_penThinkness));
        const double mk_brushOpacity = 0.5;
        const double mk_penThinkness = 1;

        List<List<Point>> m_regionList = new List<List<Point>>();

        bool IsMotionRegionOverlayEnabled
        {
            get
            {
                return ParentImagePanel != null ? ParentImagePanel.Overlays.HasFlag(ImageOverlayTypes.MotionDetectionRegion) : false;
            }
        }

        public MotionRegionPanel(IImagePanel imagePanel) : base(imagePanel)
        {
            // The brush and pen are static and shared by every instance; freezing makes them
            // read-only and usable from any thread.
            if (ms_redBrush.CanFreeze)
            {
                ms_redBrush.Freeze();
            }
            if (ms_pen.CanFreeze)
            {
                ms_pen.Freeze();
            }
        }

        protected override void RenderOverlay_(DrawingContext dc)
        {
            if (!IsMotionRegionOverlayEnabled)
            {
                return;
            }

            PathGeometry finalRegion = new PathGeometry();

            // Starting from an empty geometry, each region is unioned in, so overlapping regions
            // are filled once; with no regions, an empty geometry is drawn.
            foreach (List<Point> motionRegion in m_regionList)
            {
                finalRegion = Geometry.Combine(finalRegion, GetRegion_(motionRegion), GeometryCombineMode.Union, new MatrixTransform());
            }

            dc.DrawGeometry(ms_redBrush, ms_pen, GetTransformedRegion_(finalRegion));

        }

        PathGeometry GetRegion_(List<Point> motionRegion)
        {
            // An empty point list gives a figure starting at the default point (0,0) with no
            // segments. Otherwise the first point starts the figure and each later point adds a
            // stroked straight segment.
            var firstPoint = motionRegion.FirstOrDefault();
            PathGeometry region = new PathGeometry();
            PathFigure pathFigure = new PathFigure { StartPoint = new Point(firstPoint.X, firstPoint.Y) };
            region.FillRule = FillRule.Nonzero;

            foreach (Point pt in motionRegion.Skip(1))
            {
                LineSegment segment = new LineSegment(new Point(pt.X, pt.Y), true);
                pathFigure.Segments.Add(segment);
            }

            region.Figures.Add(pathFigure);
            return region;
        }

        protected override void UpdateMatrix_(IMetadata newMetadata)
        {
            TransformMatrix = MatrixOps.CreateTransformMatrix(newMetadata.SourceRoi.Size, newMetadata.SourceRoi, RenderSize, newMetadata.InputRoi, newMetadata.ImageRotation);
        }

        PathGeometry GetTransformedRegion_(PathGeometry region)
        {
            // The transform is attached to the combined region, which AddGeometry then copies into
            // a fresh PathGeometry; that copy is what gets drawn.
            region.Transform = new MatrixTransform(TransformMatrix);
            PathGeometry transformedRegion = new PathGeometry();
            transformedRegion.AddGeometry(region);
            return transformedRegion;
        }

        protected override bool IsRedrawRequired_(IMetadata newMetadata)
        {
            if (Metadata == null)
            {
                return true;
            }

            // A redraw is requested when there is no previous metadata or when the incoming
            // regions differ element by element from the current ones.
            return !Metadata.MotionDetectionRegions.SequenceEqual(newMetadata.MotionDetectionRegions);
        }

        protected override void OnMetadataUpdated_()
        {
            if (Metadata == null)
            {
                return;
            }

            // The stored list is replaced only when the regions differ.
            if (m_regionList.SequenceEqual(Metadata.MotionDetectionRegions.ToList()))
            {
                return;
            }

            m_regionList = Metadata.MotionDetectionRegions.ToList();
        }
    }
}
