/*
 * Draws and edits a two-point beam on a WPF canvas, with a row of arrows showing its direction and
 * a wide invisible band that makes the line easy to grab. The endpoints live in m_pointList in
 * drawing coordinates. They are converted from sensor coordinates when a model AnalyticBeam is
 * loaded, and converted back in RaiseOnRegionChanged_ whenever the model is updated. The
 * Visibility setter switches between an editable mode (Visible), a plain clickable mode
 * (Collapsed) and a hidden mode, and then calls RenderAll_. RenderAll_ rebuilds the band, the
 * endpoint handles, the line and the arrows from the current points. Mouse handlers drag the whole
 * beam or a single endpoint, keep the points inside the bounding geometry, and mark the region
 * dirty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

using GuiClr.App;

namespace GuiClr.ImagePanel
{
    using Geometry = System.Windows.Media.Geometry;
    /// <summary>
    /// Holds exactly two points: index 0 is the start and index 1 is the end. The arrow layout and
    /// rotation are measured from index 0 toward index 1.
    /// </summary>
    public class VisualAnalyticBeam : VisualAnalyticRegion
    {
        /// <summary>
        /// Sizes used when building the arrows. Each arrow spans k_arrowHeight, its head is
        /// k_arrowWidth wide at the base, and the row sits k_arrowDistanceFromBeam off the line
        /// before it is rotated.
        /// </summary>
        public const int k_numArrows = 8;
        public const double k_arrowHeight = 100;
        public const double k_arrowWidth = 20;
        public const double k_arrowDistanceFromBeam = 6;
        public const double k_handleHeight = 200;
        public const double k_handleWidth = 20;

        /// <summary>
        /// Factor that stretches the far-point distance in TryToSimulatePerspective_ when the beam
        /// is exactly vertical, because the slope ratio would divide by zero there.
        /// </summary>
        public const double k_farDistanceRatio = 100;

        public const double k_unselectedLineWidth = 2;
        public const double k_dashLength = 3;
        public const double k_interDashLength = 3;

        public const double k_lightCurtainHeight = 60;
        public const double k_lightCurtainWidth = 10;

        public const double k_imageToThumbnailRatio = 4;

        /// <summary>
        /// Full width of the transparent band around the beam and the side length of each square
        /// handle placed at the endpoints.
        /// </summary>
        public const double k_shadowWidth = 60;
        
        /// <summary>
        /// Kept here and copied into the model beam by the IsBidirectional setter;
        /// MakeOneArrowGeometry_ adds a second head when it is set.
        /// </summary>
        private bool m_isBidirectional = false;
        
        /// <summary>
        /// Arrowhead height is 10·tan(60°), about 17.32 drawing units.
        /// </summary>
        public readonly double m_arrowheadHeight = 10 * Math.Tan(60.0 * Math.PI / 180.0);

        public double m_defaultLineWidth = 1;
        public double m_defaultArrowLineWidth = 4;

        /// <summary>
        /// The same line geometry is drawn twice: m_beamPath for edit mode and
        /// m_polygonDrawingPath, which is hit-testable, for the other modes. m_shadowPath is the
        /// wide transparent band.
        /// </summary>
        private Path m_beamPath;
        private Path m_shadowPath;
        private Path m_arrowPath = new Path();
        /// <summary>
        /// Transparent square handles at the two endpoints, rebuilt on every full render and tagged
        /// with their point index.
        /// </summary>
        private List<Path> m_shadowCorners = new List<Path>();

        protected System.Windows.Media.Brush m_beamPathEditBrush =
            new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF32FF32"));
        protected System.Windows.Media.Brush m_beamHandleEditBrush =
            new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF32FF32"));
        protected System.Windows.Media.Brush m_beamArrowEditBrush = 
            new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF32FF32"));

        protected System.Windows.Media.Brush m_beamPathThumbnailBrush = 
            new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF32FF32"));
        protected System.Windows.Media.Brush m_beamHandleThumbnailBrush = 
            new SolidColorBrush((Color)ColorConverter.ConvertFromString("#00000000"));
        protected System.Windows.Media.Brush m_beamArrowThumbnailBrush = 
            new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF32FF32"));

        // Constructors .................................................

        public VisualAnalyticBeam(
            Rect cameraResolution,
            Canvas drawingArea,
            Visibility visibility)
        {
            // Builds a default beam: the points are computed in camera space and converted for
            // drawing, the paths are created, and a matching model beam is created last.
            m_sensorResolution = cameraResolution;
            m_drawingCanvas = drawingArea;
            InitDefaultPoints_();
            InitPath_(visibility);
            IsDirty = true;
            
            InitDefaultBeam_();
        }

        public VisualAnalyticBeam(
            AnalyticBeam uiBeam,
            Rect cameraResolution,
            Canvas drawingArea,
            Visibility visibility,
            bool bThumbnailImage)
        {
            this.m_sensorResolution = cameraResolution;
            m_drawingCanvas = drawingArea;
            m_isThumbnailImage = bThumbnailImage;
            IsDirty = true;
            // With a model beam, its points are clamped to the sensor size and converted to
            // drawing space before any path is built, so the first render uses canvas coordinates.
            if(uiBeam != null)
            {
                Point pt1 = new Point(uiBeam.Point1.X, uiBeam.Point1.Y);
                Point pt2 = new Point(uiBeam.Point2.X, uiBeam.Point2.Y);
                m_pointList.Add(pt1);
                m_pointList.Add(pt2);
                LimitPointsToCameraSize_();
                ConvertPointsFromCameraToDrawingCoordinates_();
                // AnalyticRegion must be set before IsBidirectional, because that setter writes
                // into the model and raises RaiseOnRegionChanged_, which casts AnalyticRegion to
                // AnalyticBeam.
                AnalyticRegion = uiBeam;
                Name = uiBeam.Name;
                IsBidirectional = uiBeam.IsBidirectional;
                InitPath_(visibility);
                // Cleared last because the IsBidirectional setter just above sets IsDirty to true;
                // a freshly loaded beam starts clean.
                IsDirty = false;
            }
            else
            {
                InitDefaultPoints_();
                InitPath_(visibility);
                InitDefaultBeam_();
            }
        }

        private void InitDefaultPoints_() {
            // Replaces m_pointList with the default line in camera coordinates and then converts
            // it in place to drawing coordinates.
            m_pointList = GetDefaultLineInCameraCoordinates(m_sensorResolution.Width, m_sensorResolution.Height);
            ConvertPointsFromCameraToDrawingCoordinates_();
        }

        /// <summary>
        /// The model beam keeps the default line in sensor coordinates and starts as one-way.
        /// </summary>
        private void InitDefaultBeam_() {
            // The default line is computed again because m_pointList now holds drawing
            // coordinates, while the model beam stores sensor coordinates.
            var cameraPoints = GetDefaultLineInCameraCoordinates(m_sensorResolution.Width, m_sensorResolution.Height);
            AnalyticBeam defaultBeam = new AnalyticBeam();
            defaultBeam.Point1 = cameraPoints[0];
            defaultBeam.Point2 = cameraPoints[1];
            defaultBeam.IsBidirectional = false;
            defaultBeam.Name = "DefaultBeam";
            AnalyticRegion = defaultBeam;
        }

        /// <summary>
        /// Adds the paths to the canvas in this order: line, hit-testable copy, arrows, band. A
        /// later child is drawn above an earlier one, so the transparent band ends up on top of the
        /// line it surrounds.
        /// </summary>
        private void InitPath_(Visibility visibility) {
            m_beamPath = new Path();
            m_beamPath.Stroke = m_beamPathEditBrush;
            m_beamPath.StrokeThickness = 5;
            Canvas.SetLeft(m_beamPath, 0);
            Canvas.SetTop(m_beamPath, 0);
            m_drawingCanvas.Children.Add(m_beamPath);
            
            m_polygonDrawingPath = new Path();
            m_polygonDrawingPath.IsHitTestVisible = true;
            m_polygonDrawingPath.Cursor = System.Windows.Input.Cursors.Hand;
            m_polygonDrawingPath.MouseMove += OnBeamPathMouseMove_;
            m_polygonDrawingPath.MouseLeftButtonUp += OnBeamPathMouseLeftButtonUp_;
            Canvas.SetLeft(m_polygonDrawingPath, 0);
            Canvas.SetTop(m_polygonDrawingPath, 0);
            m_drawingCanvas.Children.Add(m_polygonDrawingPath);
            
            MakeArrows_();

            m_arrowPath.Cursor = System.Windows.Input.Cursors.Hand;
            m_arrowPath.MouseMove += OnBeamPathMouseMove_;
            m_arrowPath.MouseLeftButtonUp += OnBeamPathMouseLeftButtonUp_;

            // A Transparent fill, unlike a null fill, still takes mouse hits in WPF, so the band
            // forwards moves and clicks to the beam handlers across its full width.
            m_shadowPath = new Path();
            Canvas.SetLeft(m_shadowPath, 0);
            Canvas.SetTop(m_shadowPath, 0);
            m_drawingCanvas.Children.Add(m_shadowPath);
            m_shadowPath.Cursor = System.Windows.Input.Cursors.Hand;
            m_shadowPath.Fill = System.Windows.Media.Brushes.Transparent;
            m_shadowPath.MouseMove += OnBeamPathMouseMove_;
            m_shadowPath.MouseLeftButtonUp += OnBeamPathMouseLeftButtonUp_;

            // Assigning through the property applies the cursors and brushes for the chosen mode
            // and renders once the paths exist.
            Visibility = visibility;
        }

        // Properties ..................................................

        public override Visibility Visibility {
             get {
                 return m_visibility;
             }
             set {
                m_visibility = value;

                // The edit-mode line simply follows the mode. In Collapsed mode it is collapsed,
                // so only m_polygonDrawingPath draws the line, using the thumbnail brush.
                m_beamPath.Visibility = value;

                // Collapsed acts as the clickable display mode: the line shows an arrow cursor,
                // and a left click on it raises selection in OnBeamPathMouseLeftButtonUp_.
                // Thumbnails get a thicker stroke of 5.
                if (m_visibility == Visibility.Collapsed) {
                    m_shadowPath.Visibility = System.Windows.Visibility.Visible;
                    m_polygonDrawingPath.Visibility = System.Windows.Visibility.Visible;
                    m_polygonDrawingPath.IsHitTestVisible = true;
                    m_polygonDrawingPath.Cursor = System.Windows.Input.Cursors.Arrow;
                    m_polygonDrawingPath.Fill = m_beamPathThumbnailBrush;
                    m_polygonDrawingPath.Stroke = m_beamPathThumbnailBrush;
                    m_polygonDrawingPath.StrokeThickness = 2;
                    if (m_isThumbnailImage)
                        m_polygonDrawingPath.StrokeThickness = 5;
                    m_polygonDrawingPath.StrokeDashArray = null;

                    m_arrowPath.Stroke = m_beamHandleEditBrush;
                    m_arrowPath.Fill = m_beamHandleEditBrush;
                    m_arrowPath.Visibility = Visibility.Visible;

                    foreach (Path corner in m_cornerList)
                        corner.Cursor = System.Windows.Input.Cursors.Arrow;

                    RenderAll_();
                }
                else if (m_visibility == System.Windows.Visibility.Visible) {
                    // Visible is the edit mode: hand cursor on the line and SizeAll cursor on the
                    // handles, which the mouse handlers use as permission to drag.
                    m_shadowPath.Visibility = System.Windows.Visibility.Visible;
                    m_polygonDrawingPath.IsHitTestVisible = true;
                    m_polygonDrawingPath.Visibility = System.Windows.Visibility.Visible;
                    m_polygonDrawingPath.Cursor = System.Windows.Input.Cursors.Hand;

                    m_arrowPath.Stroke = m_beamArrowEditBrush;
                    m_arrowPath.Fill = m_beamArrowEditBrush;

                    foreach (Path corner in m_cornerList) {
                        corner.Visibility = Visibility.Visible;
                        corner.Cursor = System.Windows.Input.Cursors.SizeAll;
                    }

                    RenderAll_();
                }
                else if (m_visibility == System.Windows.Visibility.Hidden) {
                    // Hidden hides every part; m_beamPath was already hidden at the top of the
                    // setter. Nothing is rendered in this mode.
                    m_polygonDrawingPath.Visibility = System.Windows.Visibility.Hidden;
                    m_arrowPath.Visibility = System.Windows.Visibility.Hidden;
                    foreach (Path corner in m_cornerList)
                        corner.Visibility = System.Windows.Visibility.Hidden;
                    m_shadowPath.Visibility = System.Windows.Visibility.Hidden;
                    foreach (Path corner in m_shadowCorners)
                        corner.Visibility = System.Windows.Visibility.Hidden;
                }
             }
        }

        public bool IsBidirectional {
            get {
                return m_isBidirectional;
            }
            set {
                m_isBidirectional = value;
                // Only edit mode is redrawn at once; the other modes pick up the change at their
                // next render.
                if (Visibility == System.Windows.Visibility.Visible)
                    RenderAll_();
                // Keeps the model beam in step with the flag whenever the region is an
                // AnalyticBeam.
                if (AnalyticRegion is AnalyticBeam)
                    (AnalyticRegion as AnalyticBeam).IsBidirectional = value;
                IsDirty = true;
                // Raising the change also writes the current endpoints back to the model in sensor
                // space.
                RaiseOnRegionChanged_(this);
            }
        }

        public void Flip() {
            // Swapping the endpoints reverses the beam, so after the re-render the arrows point to
            // the opposite side.
            FlipPoints();
            RenderAll_();
            RaiseOnRegionChanged_(this);
            IsDirty = true;
        }

        public override void Close() {
            base.Close();
            // The base close runs first, then the band handles, arrows, edit line and band created
            // here are removed from the canvas.
            ClearShadowCorners_();
            m_drawingCanvas.Children.Remove(m_arrowPath);
            m_drawingCanvas.Children.Remove(m_beamPath);
            m_drawingCanvas.Children.Remove(m_shadowPath);
        }
        
        // Render functions

        protected override void RenderAll_() {
            // Thumbnails get only the line and arrows; the band and the handles are built only for
            // full-size images.
            if (!IsThumbnailImage) {
                m_shadowPath.Data = MakeShadowGeometry_();
                RenderShadowCorners_(OnCornerMouseMove_);
                RenderCorners_(OnCornerMouseMove_);
            }

            RenderBeamPath_();
        }

        private void RotateArrows_() {
            // The arrows are laid out as if the beam ran along +X from point 0, so rotating them
            // about point 0 by the beam's angle places them along the real line.
            m_arrowPath.RenderTransform = RotationTransform_(m_pointList[0]);
        }
        
        private void RenderBeamPath_() {
            // One geometry instance is shared by both line paths, so they always match.
            m_beamPath.Data = m_polygonDrawingPath.Data = MakeBeamGeometry_();

            m_arrowPath.Visibility = System.Windows.Visibility.Visible;

            // Outside edit mode, and on thumbnails, the cursors are reset so the line does not
            // suggest it can be dragged.
            if (m_isThumbnailImage || m_visibility != System.Windows.Visibility.Visible) {
                m_arrowPath.Cursor = System.Windows.Input.Cursors.Arrow;
                m_polygonDrawingPath.Cursor = System.Windows.Input.Cursors.Arrow;
            }

            RenderArrows_();
        }

        private Geometry MakeBeamGeometry_() {
            List<Point> points = new List<Point>();
            points.Add(m_pointList[0]);
            points.Add(m_pointList[1]);

            AnalyticBeam region = new AnalyticBeam();
            region.IsBidirectional = m_isBidirectional;
            region.Point1 = m_pointList[0];
            region.Point2 = m_pointList[1];
            region.Name = (m_analyticRegion != null) ? m_analyticRegion.Name : "Default";

            // The line is wrapped in a GeometryGroup, so a single Data assignment serves both line
            // paths.
            GeometryGroup compoundLines = new GeometryGroup() {
                Children = {
                    new LineGeometry(points[0], points[1])
                }
            };
            return compoundLines;
        }
        
        private void RenderArrows_() {
            // Direction 1 puts the arrow shafts along +Y before rotation. For a beam running
            // right, the heads point down the screen, toward the side reached by turning the beam
            // clockwise on screen.
            m_arrowPath.Data = MakeArrowsGeometry_(1, IsBidirectional);
            RotateArrows_();    
        }

        private void MakeArrows_() {
            m_arrowPath.Stroke = m_beamArrowEditBrush;
            m_arrowPath.Fill = m_beamArrowEditBrush;
            m_arrowPath.StrokeThickness = m_defaultArrowLineWidth;
            m_drawingCanvas.Children.Add(m_arrowPath);
        }

        /// <summary>
        /// Skews one arrow about its anchor so the row appears to lean in perspective. The skew is
        /// applied to the geometry's own Transform, and the rotation on m_arrowPath is applied on
        /// top of it.
        /// </summary>
        private Geometry TryToSimulatePerspective_(Geometry geometry, Point arrowPoint) {
            if (m_drawingCanvas != null) {
                // Beam angle against +X in degrees, from Vector.AngleBetween, signed in the range
                // −180 to 180.
                double angleInDegrees = Vector.AngleBetween(new Point(m_pointList[0].X + 1, m_pointList[0].Y)
                                                - m_pointList[0],
                                                m_pointList[1] - m_pointList[0]);
                double angleInRadians = (angleInDegrees * System.Math.PI) / 180.0;

                // The arrow's offset from point 0 in the unrotated layout is its distance along
                // the beam. Turning that distance by the beam angle gives the matching point on
                // the real line.
                double deltaX = System.Math.Abs(arrowPoint.X - m_pointList[0].X);
                double deltaY = System.Math.Sin(angleInRadians) * deltaX;
                double deltaX2 = System.Math.Cos(angleInRadians) * deltaX;
                Point closestInCameraCoords = new Point(m_pointList[0].X + deltaX2, m_pointList[0].Y + deltaY);
                
                // Starts at half the beam length. Example: from (0,0) to (30,90) the length is
                // about 94.87, so the start is 47.43; the beam is steeper than 45°, so it is
                // scaled by 90/30 to about 142.3.
                double farDistance = (m_pointList[0] - m_pointList[1]).Length / 2.0;

                double deltaFarX = System.Math.Abs(m_pointList[0].X - m_pointList[1].X);
                double deltaFarY = System.Math.Abs(m_pointList[0].Y - m_pointList[1].Y);
                // A vertical beam has deltaFarX equal to 0, so k_farDistanceRatio is used in place
                // of the slope ratio.
                if (deltaFarX == 0)
                    farDistance *= k_farDistanceRatio;
                else if (deltaFarY > deltaFarX)
                    farDistance *= (deltaFarY) / (deltaFarX);
                
                // The far point lies on the perpendicular through the beam's midpoint, at
                // farDistance from it.
                Point midPoint   = VisualAnalyticGeometry.Midpoint(m_pointList[0], m_pointList[1]);
                Point farPointP  = VisualAnalyticGeometry.PointOnPerpendicular(m_pointList[0], midPoint, farDistance, true);

                // The skew is 90 minus the angle, seen from the arrow's point on the line, between
                // the direction to point 1 and the direction to the far point.
                angleInDegrees = 90 - Vector.AngleBetween(m_pointList[1] - closestInCameraCoords,
                                                          farPointP      - closestInCameraCoords);
                // C# % on a double keeps the sign. Remainders in (60,90] become 60 and those in
                // (90,120] become 120. The block after this one applies the mirror rule to
                // negative remainders.
                if            (angleInDegrees % 180 > 60 && angleInDegrees % 180 <= 90)
                    angleInDegrees = 60;
                else if (angleInDegrees % 180 > 90 && angleInDegrees % 180 <= 120)
                    angleInDegrees = 120;

                if             (angleInDegrees % 180 >= -90 && angleInDegrees % 180 < -60)
                    angleInDegrees = -60;
                else if (angleInDegrees % 180 >= -120 && angleInDegrees % 180 < -90)
                    angleInDegrees = -120;

                // The skew is along X only, about the arrow's anchor, so the anchor itself does
                // not move.
                geometry.Transform = new SkewTransform(angleInDegrees, 0, arrowPoint.X, arrowPoint.Y);
            }

            return geometry;
        }

        private Geometry MakeOneArrowGeometry_(
            Point arrowPoint,
            int direction,
            bool isBidirectional)
        {
            // First, we draw a stright arrow line.
            Point arrowStart = new Point(arrowPoint.X,
                                         arrowPoint.Y - direction * k_arrowHeight / 2);
            // With direction 1, the shaft runs from 50 units above the anchor to 50 below it. The
            // head triangle has its tip at the shaft end and its 20-unit base about 17.32 units
            // back along the shaft.
            Point arrowEnd = new Point(arrowPoint.X,
                                       arrowPoint.Y + direction * k_arrowHeight / 2);
            LineGeometry line = new LineGeometry(arrowStart, arrowEnd);

            // Second, we draw the arrowhead.
            Point arrowheadPoint1 = new Point(arrowEnd.X - k_arrowWidth / 2,
                                              arrowEnd.Y   - direction * m_arrowheadHeight);
            Point arrowheadPoint2 = new Point(arrowEnd.X + k_arrowWidth / 2,
                                              arrowEnd.Y   - direction * m_arrowheadHeight);
            Geometry arrowheadPolygon = VisualAnalyticGeometry.MakePolygonGeometry(
                new List<Point> { arrowEnd, arrowheadPoint1, arrowheadPoint2 });

            GeometryGroup arrowCompound = new GeometryGroup();
            arrowCompound.Children.Add(line);
            arrowCompound.Children.Add(arrowheadPolygon);
            
            // A two-way beam gets a mirrored head at the shaft start, pointing the other way.
            if (isBidirectional) {
                Point arrowStartHead1 = new Point(arrowStart.X - k_arrowWidth / 2,
                                                  arrowStart.Y + direction * m_arrowheadHeight);
                Point arrowStartHead2 = new Point(arrowStart.X + k_arrowWidth / 2,
                                                  arrowStart.Y + direction * m_arrowheadHeight);
                Geometry arrowStartHeadPoly = VisualAnalyticGeometry.MakePolygonGeometry(
                    new List<Point> { arrowStart, arrowStartHead1, arrowStartHead2 });
                arrowCompound.Children.Add(arrowStartHeadPoly);
            }

            // The return value is not needed, because the skew is stored on arrowCompound itself.
            TryToSimulatePerspective_(arrowCompound, arrowPoint);

            return arrowCompound;
        }

        private Geometry MakeSeveralArrowsGeometry_(int numOfArrows,
                                                    Point leftArrowPoint,
                                                    double interArrowDistance,
                                                    int direction,
                                                    bool isBidirectional)
        {
            GeometryGroup arrows = new GeometryGroup();
            // The arrows are placed in a straight row along +X in the unrotated frame,
            // interArrowDistance apart.
            for (int i = 0; i < numOfArrows; ++i)
            {
                Point arrowPos = new Point(leftArrowPoint.X + interArrowDistance * i,
                                           leftArrowPoint.Y);
                Geometry arrow = MakeOneArrowGeometry_(arrowPos, direction, isBidirectional);
                arrows.Children.Add(arrow);
            }

            return arrows;
        }

        private Geometry MakeArrowsGeometry_(int direction,
                                             bool isBidirectional)
        {
            double distance = (m_pointList[1] - m_pointList[0]).Length;
            // k_numArrows arrows split the beam into k_numArrows+1 gaps. Example: for a beam 900
            // units long the gap is 100, so the arrows sit from 100 to 800 past point 0.
            double interArrowDistance = distance / (k_numArrows + 1);
            // The first arrow is one gap in from point 0 and offset across the line by
            // k_arrowDistanceFromBeam, in the unrotated frame.
            Point leftArrowPoint = new Point(m_pointList[0].X + interArrowDistance, 
                                             m_pointList[0].Y - ((double)direction * k_arrowDistanceFromBeam));

            return MakeSeveralArrowsGeometry_(k_numArrows, leftArrowPoint, interArrowDistance,
                                              direction, isBidirectional);
        }

        public void FlipPoints() {
            // Swaps the two endpoints in place without rendering or notifying; Flip adds those
            // steps.
            Point temp = m_pointList[0];
            m_pointList[0] = m_pointList[1];
            m_pointList[1] = temp;
        }

        // Mouse UI methods

        private void OnBeamPathMouseLeftButtonUp_(object sender, MouseButtonEventArgs e) {
            // Thumbnails never raise selection.
            if (IsThumbnailImage)
                return;

            // Selection comes only from Collapsed mode; in edit mode a release ends a drag
            // instead.
            if (m_visibility == Visibility.Collapsed)
                RaiseOnSelected_();
        }

        private void OnBeamPathMouseMove_(object sender, MouseEventArgs e) {
            Path path = sender as Path;
            ZoomState_t zoomState = GuiManager.Instance.GetStateManager().GetZoomState();

            // On thumbnails and while the view is zoomed, the cursor is cleared and no drag can
            // start.
            if (IsThumbnailImage || zoomState != ZoomState_t.kUnzoomed) {
                if (path != null) {
                    path.Cursor = null;
                }
            }
            else {
                if (path != null) {
                    path.Cursor = System.Windows.Input.Cursors.Hand;

                    if (m_visibility != Visibility.Visible)
                        path.Cursor = System.Windows.Input.Cursors.Arrow;
                }

                // A drag starts only in edit mode and with the left button held. The delta is
                // reset, and the anchor is the current pointer position on the canvas.
                if (e.LeftButton == MouseButtonState.Pressed) {
                    if (m_visibility == Visibility.Visible) {
                        m_dragPrior = e.GetPosition(m_drawingCanvas);
                        m_dragDelta = new System.Windows.Vector(0, 0);
                        DoDragDrop_(OnBeamPathDrag_);
                        RenderAll_();
                    }
                }
            }
        }

        private void OnBeamPathDrag_(object sender, DragEventArgs e) {
            Point dragNow = e.GetPosition(m_drawingCanvas);
            
            // Movements of 3 units or less on both axes are ignored, which limits re-rendering on
            // tiny jitters.
            if (Math.Abs(dragNow.X - m_dragPrior.X) > 3
                || Math.Abs(dragNow.Y - m_dragPrior.Y) > 3)
            {
                m_dragDelta = dragNow - m_dragPrior;

                // The move is applied only if both translated endpoints stay inside the bounding
                // geometry, so the beam keeps its length and direction and never leaves the area
                // partly.
                if (GetBoundingGeometry_().FillContains(m_pointList[0] + m_dragDelta) &&
                    GetBoundingGeometry_().FillContains(m_pointList[1] + m_dragDelta)) {
                    m_pointList[0] += m_dragDelta;
                    m_pointList[1] += m_dragDelta;
                    IsDirty = true;
                    RenderAll_();
                }

                // The anchor moves even when the move was rejected, so a refused step is dropped
                // rather than added to the next one.
                m_dragPrior = dragNow;
            }
        }

        private void OnCornerMouseMove_(object sender, MouseEventArgs e)
        {
            Path path = sender as Path;
            ZoomState_t zoomState = GuiManager.Instance.GetStateManager().GetZoomState();

            // Same zoom and thumbnail gate as the beam handler: no drag cursor and no drag on
            // thumbnails or zoomed views.
            if (IsThumbnailImage || zoomState != ZoomState_t.kUnzoomed)
            {
                if (path != null)
                {
                    path.Cursor = null;
                }
            }
            else
            {
                if (path != null)
                {
                    path.Cursor = System.Windows.Input.Cursors.SizeAll;
                    if (m_visibility != Visibility.Visible)
                        path.Cursor = Cursors.Arrow;
                }

                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // The tag on the handle gives the endpoint to move. A negative index, or any
                    // mode other than Visible, means no drag.
                    m_dragPrior = e.GetPosition(m_drawingCanvas);
                    m_dragIndex = DragIndexFromTag_(sender);
                    if (m_dragIndex >= 0 && m_visibility == Visibility.Visible)
                    {
                        DoDragDrop_(OnCornerDrag_);
                        RenderAll_();
                    }
                }
            }
        }

        private void OnCornerDrag_(object sender, DragEventArgs e)
        {
            Point dragNow = e.GetPosition(m_drawingCanvas);

            // Uses the same 3-unit threshold as the beam drag. Here, though, the anchor moves only
            // when the position is accepted.
            if (Math.Abs(dragNow.X - m_dragPrior.X) > 3
                || Math.Abs(dragNow.Y - m_dragPrior.Y) > 3)
            {
                // Only the dragged endpoint is tested, so the beam's length and angle change
                // freely inside the bounds.
                if (GetBoundingGeometry_().FillContains(dragNow))
                {
                    m_dragPrior = dragNow;
                    m_pointList[m_dragIndex] = dragNow;
                    m_cornerList[m_dragIndex].Data = CreateCornerGeometry_(dragNow);
                    m_cornerList[m_dragIndex].Fill = m_beamHandleEditBrush;
                    m_cornerList[m_dragIndex].Stroke = m_beamHandleEditBrush;
                    IsDirty = true;
                    // Only the line, arrows and moved handle are redrawn during the drag; the band
                    // and the other handles are rebuilt by the RenderAll_ that follows
                    // DoDragDrop_.
                    RenderBeamPath_();
                }
            }
        }

        // Helper functions

        protected override void RenderCorners_(MouseEventHandler handler,
                                               MouseButtonEventHandler clickHandler = null)
        {
            // Thumbnails have no endpoint handles.
            if (IsThumbnailImage)
                return;

            ClearCorners_();

            foreach (var vertex in m_pointList)
            {
                Path cornerPath = CreateCorner_(m_cornerList.Count, vertex, handler);
                // Each handle is inserted at the index just below m_polygonDrawingPath. If that
                // index would be negative, the handle is not added to the canvas.
                int index = m_drawingCanvas.Children.IndexOf(m_polygonDrawingPath) - 1;
                if (index >= 0)
                    m_drawingCanvas.Children.Insert(index, cornerPath);
            }
        }

        protected override void RaiseOnRegionChanged_(VisualAnalyticRegion region) {
            // Converts the drawing-space points to sensor space and stores them as Point1 and
            // Point2 before listeners are told. This assumes AnalyticRegion is an AnalyticBeam.
            var sensorPoints = Transform_(region.Points, GetToSensorSpaceTransform_()).ToList();
            (region.AnalyticRegion as AnalyticBeam).Point1 = sensorPoints[0];
            (region.AnalyticRegion as AnalyticBeam).Point2 = sensorPoints[1];
            base.RaiseOnRegionChanged_(region);
        }

        private TransformGroup RotationTransform_(Point p) {
            // Angle from +X to the point0→point1 vector, applied about p. Example: a beam from
            // (0,0) to (0,100) turns the arrows by 90°.
            RotateTransform rotation = new RotateTransform(Vector.AngleBetween(
                new Point(m_pointList[0].X + 1, m_pointList[0].Y) - m_pointList[0],
                m_pointList[1] - m_pointList[0]), p.X, p.Y);
            return new TransformGroup() {
                Children = {
                    rotation
                }
            };
        }

        private Geometry MakeShadowGeometry_() {
            // Two band corners at each end, half of k_shadowWidth (30) to either side. They are
            // listed so that both points on one side come before the two on the other, which keeps
            // the outline from crossing itself.
            Point corner00 = VisualAnalyticGeometry.PointOnPerpendicular(m_pointList[1], m_pointList[0], k_shadowWidth / 2, true);
            Point corner10 = VisualAnalyticGeometry.PointOnPerpendicular(m_pointList[1], m_pointList[0], k_shadowWidth / 2, false);

            Point corner01 = VisualAnalyticGeometry.PointOnPerpendicular(m_pointList[0], m_pointList[1], k_shadowWidth / 2, true);
            Point corner11 = VisualAnalyticGeometry.PointOnPerpendicular(m_pointList[0], m_pointList[1], k_shadowWidth / 2, false);

            return VisualAnalyticGeometry.MakePolygonGeometry(new List<Point> {
                corner00, corner01, corner11, corner10
            });
        }

        private void ClearShadowCorners_() {
            foreach (Path corner in m_shadowCorners)
                m_drawingCanvas.Children.Remove(corner);
            // The list is emptied after the paths are removed from the canvas, so each render
            // starts with no handles.
            m_shadowCorners.Clear();
        }

        private void RenderShadowCorners_(MouseEventHandler handler) {
            ClearShadowCorners_();

            // The handles are appended last to the canvas, so they sit above the line, arrows and
            // band. The list index matches the point index.
            for(int i = 0; i < m_pointList.Count; ++i) {
                Point point = m_pointList[i];

                Path corner = MakeShadowCorner_(i, point, handler);
                m_drawingCanvas.Children.Add(corner);
                m_shadowCorners.Insert(i, corner);
            }
        }

        private Path MakeShadowCorner_(int index, Point point, MouseEventHandler handler) {
            Path corner = new Path();
            // A k_shadowWidth square built by MakeRectangleGeometry from the endpoint.
            corner.Data = VisualAnalyticGeometry.MakeRectangleGeometry(point, k_shadowWidth, k_shadowWidth);
            Canvas.SetLeft(corner, 0);
            Canvas.SetTop(corner, 0);
            corner.StrokeThickness = 3;
            // The transparent fill leaves the handle invisible while still taking mouse hits.
            corner.Fill = System.Windows.Media.Brushes.Transparent;
            corner.Stroke = System.Windows.Media.Brushes.Transparent;
            corner.Cursor = System.Windows.Input.Cursors.SizeAll;
            if (m_visibility != Visibility.Visible)
                corner.Cursor = System.Windows.Input.Cursors.Arrow;
            // DragIndexFromTag_ reads this tag to find which endpoint a corner drag moves.
            corner.Tag = index;

            if (handler != null)
                corner.MouseMove += handler;

            // A click on a handle behaves like a click on the line, so it can also raise selection
            // in Collapsed mode.
            corner.MouseLeftButtonUp += OnBeamPathMouseLeftButtonUp_;

            return corner;
        }

    } // class VisualAnalyticBeam
} // namespace GuiClr.ImagePanel
