/*
 * Draws and edits one polygonal analytic region on a WPF canvas, together with child regions
 * (rods) that are cut out of it, and keeps an AnalyticROI in sensor coordinates in step with the
 * drawing. Instances are built either from a stored AnalyticROI or from default shapes. Assigning
 * Visibility picks the brushes, stroke widths and handle visibility (Visible means selected,
 * Collapsed means shown but unselected, Hidden means gone) and then RenderAll_ rebuilds the path,
 * the complement, the handles and the corners. Mouse handlers move corners, midpoint handles,
 * whole edges or the whole shape through DoDragDrop_, and they reject any candidate geometry that
 * fails IsGeometryAcceptable_. When a drag ends, the handlers clip and re-render the shape and
 * call RaiseOnRegionChanged_, which writes points back to the ROI, and then Notify informs
 * attached observers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using GuiClr.App;
using GuiClr.Utils;
using GuiClr.Res;
using StringBuilder = System.Text.StringBuilder;

namespace GuiClr.ImagePanel
{
    using Geometry = System.Windows.Media.Geometry;
    /// <summary>
    /// A region whose m_parentPolygon is null is a root ROI. A region with a parent is a rod: it is
    /// held in the parent's m_children, and its polygon is listed in the parent's ROI.Rods.
    /// </summary>
    public class VisualAnalyticRoi : VisualAnalyticRegion, IVisualRoiObservable
    {
        #region fields
        /// <summary>
        /// Midpoint handles, one per polygon edge while handles are drawn. Each handle's Tag is its
        /// position in this list, which is also the index of the edge's first point, so handle i
        /// sits between point i and point i+1.
        /// </summary>
        private List<Path>                  m_handleList              = new();
        /// <summary>
        /// Plain list of observers with no duplicate check. An observer attached twice receives
        /// RoiPointsUpdated twice on each Notify.
        /// </summary>
        private List<IVisualRoiObserver>    m_observers               = new();
        /// <summary>
        /// Rod regions owned by this root. They are created by AddChild or AttachChild_ and removed
        /// by DeleteChild, ClearChild_ or Close.
        /// </summary>
        private List<VisualAnalyticRoi>     m_children                = new();
        /// <summary>
        /// Holds every arrow placed by CreateDirectionOfTravelGrid_, for both the normal and the
        /// hover brush. The DirectionAngle setter walks this list, so a new angle reaches arrows
        /// already inside the brushes without rebuilding them.
        /// </summary>
        private List<DirectionOfTravelVisual> m_directionOfTravelArrows = new();
        /// <summary>
        /// Scale applied to the arrow grid. Values below 1.0 switch the arrows to wide arrows
        /// coloured with the perimeter brush, and any value other than 1.0 adds a ScaleTransform to
        /// the grid.
        /// </summary>
        private double                      m_directionOfTavelBrushScale = 2.0;

        /// <summary>
        /// Three consecutive edges captured when an edge drag starts: the edge ending at the
        /// dragged edge's first point, the dragged edge itself, and the edge starting at its second
        /// point. OnParallelDrag_ projects the mouse onto A and B relative to the parallel edge.
        /// </summary>
        private VisualAnalyticGeometry.Segment m_dragSegmentA;
        private VisualAnalyticGeometry.Segment m_dragSegmentParallel;
        private VisualAnalyticGeometry.Segment m_dragSegmentB;

        /// <summary>
        /// Null for a root ROI and set for a rod. IsRoi, the IsDirty propagation, the bounding
        /// geometry and the collapse helpers all branch on it.
        /// </summary>
        private VisualAnalyticRoi           m_parentPolygon;
        /// <summary>
        /// GeometryGroup of all rod path data, or null when there are no rods. SensorSpaceGeometry
        /// subtracts it from this polygon.
        /// </summary>
        private System.Windows.Media.Geometry m_combinedChildrenGeometry;
        /// <summary>
        /// Shared Path that receives the canvas rectangle minus this polygon. It may be null, in
        /// which case every complement step is skipped.
        /// </summary>
        private Path                        m_complementPath;

        /// <summary>
        /// Canvas-sized rectangle at the origin, set in InitializePath_. RenderComplement_ excludes
        /// the polygon from it.
        /// </summary>
        private Rect                        m_drawingRect;
        private bool                        m_directionOfTravelEnabled;
        private double                      m_directionOfTravelAngle;
        private VisualBrush                 m_directionOfTravelBrush;
        private VisualBrush                 m_directionOfTravelHoverBrush;
        private bool                        m_displayDirectionOfTravelArrows = false;

        /// <summary>
        /// The current brushes and stroke width are picked by UpdateDrawingBrushParameters_ and
        /// UpdateDrawingStrokeParameters_ from the root/rod, thumbnail and selected state.
        /// m_savedFillBrush keeps the fill across a mouse hover.
        /// </summary>
        protected Brush m_currentPerimeterBrush;
        protected Brush m_currentHandleBrush;
        protected Brush m_currentFillBrush;
        protected Brush m_savedFillBrush;
        protected double m_currentStrokeThickness;
        /// <summary>
        /// Full canvas rectangle used by ClipRegionIfNeeded as the boundary. The core geometry is
        /// 20 units smaller in each dimension; for example, an 800×600 canvas gives a 780×580 core,
        /// and IsGeometryAcceptable_ checks shapes against that core.
        /// </summary>
        protected Geometry m_drawingCanvasGeometry;
        protected Geometry m_coreDrawingCanvasGeometry;

        /// <summary>
        /// A single static transparent brush is shared by all instances. The thumbnail perimeter
        /// and handle brushes below reference it.
        /// </summary>
        protected static Brush m_transparentBrush = new SolidColorBrush(Colors.Transparent);

        protected Brush m_parentPerimeterEditBrush = new SolidColorBrush(Colors.Khaki);
        protected Brush m_parentHandleEditBrush = new SolidColorBrush(Colors.DarkKhaki);
        /// <summary>
        /// Both parent fill colours are parsed from hex ARGB strings through ColorConverter. A cast
        /// of an unparsable string would throw when the instance is created.
        /// </summary>
        protected Brush m_parentFillEditBrush = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#4032FF32"));
        protected Brush m_parentFillEditHoverBrush = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#4032FF32"));

        /// <summary>
        /// In thumbnails a root shows only its fill; its perimeter and handles use the transparent
        /// brush.
        /// </summary>
        protected Brush m_parentPerimeterThumbnailBrush = m_transparentBrush;
        protected Brush m_parentHandleThumbnailBrush    = m_transparentBrush;
        protected Brush m_parentFillThumbnailBrush      = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#7732FF32"));

        /// <summary>
        /// Rod edit brushes come from application resources through Application.Current. They are
        /// null when no Application exists, and FindResource throws if the key is absent.
        /// </summary>
        protected Brush m_childPerimeterEditBrush = (Brush)System.Windows.Application.Current?.FindResource("DeadZoneStrokeBrush");
        protected Brush m_childHandleEditBrush    = new SolidColorBrush(Colors.DarkRed);
        protected Brush m_childFillEditBrush      = (Brush)System.Windows.Application.Current?.FindResource("DeadZoneFillBrush");
        protected Brush m_childFillEditHoverBrush = (Brush)System.Windows.Application.Current?.FindResource("DeadZoneFillBrush");

        /// <summary>
        /// Every rod thumbnail brush is transparent, so rods are not drawn in thumbnails. Instead,
        /// EraseChildGeometry_ cuts thumbnail rods out of the parent's fill.
        /// </summary>
        protected Brush m_childPerimeterThumbnailBrush = m_transparentBrush;
        protected Brush m_childHandleThumbnailBrush    = m_transparentBrush;
        protected Brush m_childFillThumbnailBrush      = m_transparentBrush;
        #endregion

        #region constants
        /// <summary>
        /// Stroke widths per state. Thumbnails use 8, which ShowRoi overrides to 5 after rendering.
        /// </summary>
        protected const double k_parentEditSelectedStrokeThickness   = 3;
        protected const double k_parentEditUnselectedStrokeThickness = 1;
        protected const double k_parentThumbnailStrokeThickness      = 8;

        protected const double k_childEditSelectedStrokeThickness    = 3;
        protected const double k_childEditUnselectedStrokeThickness  = 1;
        protected const double k_childThumbnailStrokeThickness       = 8;

        /// <summary>
        /// Stroke width given to every handle and corner Path, and reapplied to a corner when it is
        /// dragged.
        /// </summary>
        protected const double k_handleStrokeThickness = 10;
        #endregion

        #region ctor
        /// <summary>
        /// Records only the sensor rectangle. Points, canvas, complement and path all stay unset.
        /// </summary>
        public VisualAnalyticRoi(Rect cameraResolution)
        {
            m_sensorResolution = cameraResolution;
        }

        /// <summary>
        /// Data-only instance: point values are copied into a new list, so editing m_pointList does
        /// not touch roi.Polygon until RaiseOnRegionChanged_ writes it back. Points are clamped to
        /// the camera size but stay in camera coordinates, and no canvas or path is created. A null
        /// roi or polygon leaves only the sensor rectangle set.
        /// </summary>
        public VisualAnalyticRoi(Rect cameraResolution, AnalyticROI roi)
        {
            m_sensorResolution = cameraResolution;
            if (roi is { Polygon: not null })
            {
                m_analyticRegion = roi;
                m_pointList = [];
                foreach (System.Windows.Point point in roi.Polygon)
                {
                    m_pointList.Add(new System.Windows.Point(point.X, point.Y));
                }

                if (m_pointList != null)
                {
                    LimitPointsToCameraSize_();
                    AnalyticRegion              = roi;
                    Name                        = roi.Name;
                    m_directionOfTravelEnabled  = roi.DirectionOfTravelEnabled;
                    m_directionOfTravelAngle    = roi.DirectionOfTravelAngle;
                }
            }
        }

        /// <summary>
        /// Adds a canvas rectangle sized from the display resolution, so that ClipRegionIfNeeded
        /// has a boundary. The core geometry stays null, so IsGeometryAcceptable_ checks the shape
        /// alone.
        /// </summary>
        public VisualAnalyticRoi(Rect cameraResolution, Rect displayResolution, AnalyticROI roi)
            : this(cameraResolution, roi)
        {
            Point midpoint = VisualAnalyticGeometry.Midpoint(new System.Windows.Point(0,0), new System.Windows.Point(displayResolution.Width, displayResolution.Height));
            m_drawingCanvasGeometry = VisualAnalyticGeometry.MakeRectangleGeometry(midpoint, displayResolution.Width, displayResolution.Height);
        }

        /// <summary>
        /// Creates a new shape with default points. The environment is set first because the
        /// default shapes read the canvas size, and rod placement reads the parent's geometry.
        /// </summary>
        public VisualAnalyticRoi(
            Rect            cameraResolution,
            Canvas          drawingArea,
            VisualAnalyticRoi parent,
            Visibility      visibility,
            Path            complement,
            bool            isRectangular = false)
        {
            IsRectangular   = isRectangular;
            m_sensorResolution = cameraResolution;
            InitalizeEnvironment(drawingArea, parent, complement);
            // If no default rod could be placed, construction stops with no path and no
            // AnalyticRegion. AddChild detects this through the empty or null point list.
            if (InitalizeDefaultPoints_(parent) == false)
            {
                return;
            }
            InitializePath_(visibility);
            IsDirty             = true;
            // The new AnalyticROI receives the same list instance as m_pointList, with direction
            // of travel off and the name DefaultROI.
            AnalyticROI _anRoi = new AnalyticROI();
            _anRoi.Polygon = m_pointList;
            _anRoi.DirectionOfTravelAngle = 0;
            _anRoi.DirectionOfTravelEnabled = false;
            _anRoi.Name = "DefaultROI";
            AnalyticRegion    = _anRoi;
        }

        /// <summary>
        /// Rebuilds a region from a stored AnalyticROI. Stored points in camera coordinates are
        /// clamped and then converted to drawing coordinates, rods become child regions, and the
        /// result starts clean and unselected.
        /// </summary>
        public VisualAnalyticRoi(
            AnalyticROI             roi,
            Rect                    cameraResolution,
            Canvas                  drawingArea,
            VisualAnalyticRoi       parent,
            Visibility              visibility,
            Path                    complement,
            OnSelectedHandler       rodHandler,
            bool isRectangular = false)
        {
            IsRectangular   = isRectangular;
            IsDirty         = true;
            m_sensorResolution = cameraResolution;
            // The environment is set only when both a canvas and a complement path are given.
            // Without them, InitializePath_ later creates no path.
            if (drawingArea != null && complement != null)
            {
                InitalizeEnvironment(drawingArea, parent, complement);
            }
            if (roi is { Polygon: not null })
            {
                m_analyticRegion = roi;
                m_pointList = [];
                foreach (System.Windows.Point point in roi.Polygon)
                {
                    m_pointList.Add(new System.Windows.Point(point.X, point.Y));
                }

                if (m_pointList != null)
                {
                    // Clamping runs first, in camera coordinates, and the conversion to canvas
                    // coordinates runs second.
                    LimitPointsToCameraSize_();
                    ConvertPointsFromCameraToDrawingCoordinates_();
                    AnalyticRegion              = roi;
                    Name                        = roi.Name;
                    m_directionOfTravelEnabled  = roi.DirectionOfTravelEnabled;
                    // The brush is requested before the path exists, but
                    // CreateDirectionOfTravelBrush does nothing unless ShowDirectionOfTravelArrows
                    // is already true.
                    if (m_directionOfTravelEnabled)
                    {
                        CreateDirectionOfTravelBrush();
                    }

                    m_directionOfTravelAngle = roi.DirectionOfTravelAngle;
                    InitializePath_(visibility);
                    // Rods are expanded only for a root. Each stored rod point list becomes a
                    // child through AttachChild_, which passes this instance as the parent, so the
                    // rod points go through the same clamping and conversion.
                    if (roi.Rods != null && roi.Rods.Count > 0 && IsRoi)
                    {
                        foreach (List<System.Windows.Point> rodPoints in roi.Rods)
                        {
                            AnalyticROI _anRoi = new AnalyticROI();
                            _anRoi.Polygon  = rodPoints;
                            AttachChild_(_anRoi);
                        }
                    }
                    // Clearing IsDirty here also clears every attached child, because the loaded
                    // state matches the stored ROI.
                    IsDirty = false;
                }
            }
            else if (InitalizeDefaultPoints_(parent))
            {
                InitializePath_(visibility);
            }
            // Rods start unselected, drawn with their unselected brushes.
            CollapseChildren();
        }

        /// <summary>
        /// Draws a stored ROI as a thumbnail on the canvas. The instance is not returned; only the
        /// Paths it adds to the canvas remain. The initializer sets m_isThumbnailImage directly,
        /// bypassing the property setter. Setting ShowDirectionOfTravelArrows creates the arrow
        /// brush, and the later DotBrushScale assignment rebuilds that brush when the scale differs
        /// from 2.0.
        /// </summary>
        public static void ShowRoi( Rect cameraResolution, Canvas canvas, AnalyticROI roi, Path complement, double dotBrushScale)
        {
            VisualAnalyticRoi virtualVisualAnalyticRoi = new VisualAnalyticRoi( roi, cameraResolution, canvas, null, Visibility.Collapsed, complement, null)
            {
                m_isThumbnailImage = true,
                ShowDirectionOfTravelArrows = true,
                DotBrushScale = dotBrushScale,
            };
            // Self-assignment reruns SetVisibility_ and RenderAll_. The constructor applied
            // Collapsed before the initializer set the thumbnail flag and the arrows, so this pass
            // redraws with the thumbnail settings.
            virtualVisualAnalyticRoi.Visibility = virtualVisualAnalyticRoi.Visibility;
            // Runs after rendering, so it overrides the thumbnail stroke width of 8 chosen by
            // UpdateDrawingStrokeParameters_.
            virtualVisualAnalyticRoi.m_polygonDrawingPath.StrokeThickness = 5;
        }

        public delegate void OnClickInsideHandler(VisualAnalyticRoi clickedROIPolygon);
        /// <summary>
        /// Starting the event with a no-op handler lets OnClickInside(this) be invoked without a
        /// null check when nothing has subscribed.
        /// </summary>
        public event OnClickInsideHandler OnClickInside =
            (clickedRoiPolygon) => { return; };
        #endregion

        #region Initalization
        /// <summary>
        /// Stores the canvas, parent and complement, and builds two canvas rectangles around the
        /// canvas midpoint. For example, a 640×480 canvas gives a midpoint of (320,240), a 640×480
        /// boundary and a 620×460 core.
        /// </summary>
        private void InitalizeEnvironment(Canvas drawingArea, VisualAnalyticRoi parent, Path complement)
        {
            m_drawingCanvas = drawingArea;
            m_parentPolygon = parent;
            m_complementPath = complement;
            Point midpoint = VisualAnalyticGeometry.Midpoint(new System.Windows.Point(0, 0), new System.Windows.Point(m_drawingCanvas.Width, m_drawingCanvas.Height));
            m_drawingCanvasGeometry = VisualAnalyticGeometry.MakeRectangleGeometry(midpoint, m_drawingCanvas.Width, m_drawingCanvas.Height);
            m_coreDrawingCanvasGeometry = VisualAnalyticGeometry.MakeRectangleGeometry(midpoint, m_drawingCanvas.Width - 20, m_drawingCanvas.Height - 20);
        }

        /// <summary>
        /// Chooses the default shape: a rectangular region becomes a small centred mask, a root
        /// becomes a margin polygon, and a rod becomes a rectangle placed inside its parent. Only
        /// the rod case can fail, and it then returns false without touching m_pointList.
        /// </summary>
        private bool InitalizeDefaultPoints_(VisualAnalyticRoi parent)
        {
            if (IsRectangular)
            {
                CreateDefaultPrivacyMask_();
            }
            else if (parent == null)
            {
                CreateDefaultPolygon_();
            }
            else
            {
                List<System.Windows.Point> newRod = CreateDefaultRodPolygon_();
                if (newRod == null)
                {
                    return false;
                }
                m_pointList = newRod;
            }

            return true;
        }

        /// <summary>
        /// Creates the polygon Path and wires its mouse handlers. The Path sits at canvas offset
        /// (0,0), so geometry coordinates equal canvas coordinates. SetVisibility_ then applies
        /// brushes and the handle state.
        /// </summary>
        private void InitializePath_(Visibility visibility)
        {
            if (m_drawingCanvas != null)
            {
                m_drawingRect = new Rect(0, 0, m_drawingCanvas.Width, m_drawingCanvas.Height);
                m_polygonDrawingPath = new Path();
                m_polygonDrawingPath.IsHitTestVisible = true;
                m_polygonDrawingPath.Cursor = ms_cursorHandOpen;
                m_polygonDrawingPath.MouseMove += OnPolygonPathMouseMove;
                m_polygonDrawingPath.MouseLeftButtonUp += OnPolygonPathMouseLeftButtonUp_;
                m_polygonDrawingPath.MouseLeftButtonDown += OnPolygonPathMouseLeftButtonDown_;
                m_polygonDrawingPath.MouseEnter += OnMouseEnter_;
                m_polygonDrawingPath.MouseLeave += OnMouseLeave_;
                Canvas.SetLeft(m_polygonDrawingPath, 0.0d);
                Canvas.SetTop(m_polygonDrawingPath, 0.0d);
                m_drawingCanvas.Children.Add(m_polygonDrawingPath);
                SetVisibility_(visibility);
            }
        }

        /// <summary>
        /// Swaps in the hover fill while the pointer is over the shape. A root with arrows uses the
        /// hover arrow brush, which has the hover colour as its background.
        /// </summary>
        private void OnMouseEnter_(object sender, MouseEventArgs e)
        {
            if (IsThumbnailImage)
            {
                return;
            }
            // The brush is saved first so that OnMouseLeave_ can restore whichever fill was
            // current before the hover.
            m_savedFillBrush = m_currentFillBrush;
            if (IsRoi)
            {
                if (ShowDirectionOfTravelArrows)
                {
                    m_currentFillBrush  = m_directionOfTravelHoverBrush;
                }
                else
                {
                    m_currentFillBrush  = m_parentFillEditHoverBrush;
                }
            }
            else
            {
                m_currentFillBrush      = m_childFillEditHoverBrush;
            }
            m_polygonDrawingPath.Fill   = m_currentFillBrush;
        }

        /// <summary>
        /// Restores the fill saved on mouse enter. Thumbnails are ignored in both handlers, so
        /// their fill never changes on hover.
        /// </summary>
        private void OnMouseLeave_(object sender, MouseEventArgs e)
        {
            if (IsThumbnailImage)
            {
                return;
            }
            m_currentFillBrush          = m_savedFillBrush;
            m_polygonDrawingPath.Fill   = m_currentFillBrush;
        }
        #endregion

        #region visibility
        /// <summary>
        /// Applies one of three states. m_visibility is assigned first, so IsSelected, which reads
        /// it, already reflects the new state when UpdateDrawingParameters_ picks the brushes.
        /// </summary>
        private void SetVisibility_(Visibility visibility)
        {
            m_visibility = visibility;
            if (m_visibility == Visibility.Collapsed)
            {
                // make handles inactive
                foreach (Path corner in m_cornerList)
                {
                    corner.Visibility = Visibility.Hidden;
                }

                foreach (Path handle in m_handleList)
                {
                    handle.Visibility = Visibility.Hidden;
                }

                foreach (VisualAnalyticRoi child in m_children)
                {
                    if (IsThumbnailImage)
                    {
                        child.Visibility = Visibility.Collapsed; // should be Visibility.Hidden but doesn't work for some reason
                    }
                    else
                    {
                        child.Visibility = Visibility.Hidden;
                    }
                }
                // In the collapsed state the outline stays visible and hit-testable, so a click on
                // it can select the shape again.
                m_polygonDrawingPath.Visibility             = Visibility.Visible;
                m_polygonDrawingPath.IsHitTestVisible       = true;
                m_polygonDrawingPath.Cursor                 = ms_cursorArrow;
                UpdateDrawingParameters_();
                m_polygonDrawingPath.StrokeLineJoin         = PenLineJoin.Round;
                m_polygonDrawingPath.StrokeDashArray        = null;
            }
            else if (m_visibility == Visibility.Visible)
            {
                m_polygonDrawingPath.IsHitTestVisible       = true;
                m_polygonDrawingPath.Visibility             = Visibility.Visible;
                m_polygonDrawingPath.Cursor                 = ms_cursorHandOpen;
                UpdateDrawingParameters_();

                // make handles active
                foreach (Path corner in m_cornerList)
                {
                    corner.Visibility = Visibility.Visible;
                }

                foreach (Path handle in m_handleList)
                {
                    handle.Visibility = Visibility.Visible;
                }
                CollapseChildren();
            }
            else if (m_visibility == Visibility.Hidden)
            {
                // get rid of everything
                m_polygonDrawingPath.Visibility = Visibility.Hidden;
                foreach (Path corner in m_cornerList)
                {
                    corner.Visibility = Visibility.Hidden;
                }
                foreach (Path handle in m_handleList)
                {
                    handle.Visibility = Visibility.Hidden;
                }
                foreach (VisualAnalyticRoi child in m_children)
                {
                    child.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// The setter always re-renders, even when the value is unchanged. Code elsewhere relies on
        /// assigning Visibility to itself to force a redraw.
        /// </summary>
        public override Visibility Visibility
        {
            get => m_visibility;
            set
            {
                SetVisibility_(value);
                RenderAll_();
            }
        }
        #endregion

        #region property
        /// <summary>
        /// Defaults to int.MaxValue, which is 2147483647 as a uint. Midpoint handles are drawn only
        /// while the point count is below this, and a clipped polygon is adopted only if it has at
        /// most this many points.
        /// </summary>
        public uint MaxPoints { get; set; } = int.MaxValue;

        /// <summary>
        /// Ctrl-click removes a corner only while the count exceeds this value. With the default of
        /// 3, a polygon never drops below a triangle that way.
        /// </summary>
        public uint MinPoints { get; set; } = 3u;

        /// <summary>
        /// When rods exist, returns this polygon minus the union of the rods, mapped through
        /// GetToSensorSpaceTransform_. Without rods the base geometry is used.
        /// </summary>
        public override System.Windows.Media.Geometry SensorSpaceGeometry
        {
            get
            {
                if (m_combinedChildrenGeometry == null)
                {
                    return base.SensorSpaceGeometry;
                }

                return System.Windows.Media.Geometry.Combine(
                    m_polygonDrawingPath.Data,
                    m_combinedChildrenGeometry,
                    GeometryCombineMode.Exclude,
                    GetToSensorSpaceTransform_());
            }
        }

        /// <summary>
        /// Null when the region is not an AnalyticROI.
        /// </summary>
        public AnalyticROI ROI => AnalyticRegion as AnalyticROI;

        /// <summary>
        /// Mirrors the flag into the stored AnalyticROI. When enabling, it builds the arrow brush
        /// if missing and reassigns Visibility to redraw; disabling only marks the region dirty.
        /// </summary>
        public bool IsDirectionEnabled
        {
            get => m_directionOfTravelEnabled;
            set
            {
                m_directionOfTravelEnabled          = value;
                ((AnalyticROI)AnalyticRegion).DirectionOfTravelEnabled = value;
                if (m_directionOfTravelEnabled)
                {
                    if (m_directionOfTravelBrush == null)
                    {
                        CreateDirectionOfTravelBrush();
                    }
                    Visibility = Visibility;
                }
                IsDirty = true;
            }
        }

        /// <summary>
        /// The stored ROI keeps only the integer part of the angle, for example 45.7 is stored as
        /// 45, while the arrows use the full value. Every arrow in both brushes is turned before
        /// the change is published.
        /// </summary>
        public double DirectionAngle
        {
            get => m_directionOfTravelAngle;
            set
            {
                m_directionOfTravelAngle = value;
                ((AnalyticROI)AnalyticRegion).DirectionOfTravelAngle = (int)value;
                foreach( DirectionOfTravelVisual arrow in m_directionOfTravelArrows )
                {
                    arrow.Angle = m_directionOfTravelAngle;
                }
                IsDirty = true;
                RaiseOnRegionChanged_(this);
            }
        }

        /// <summary>
        /// True only for a root that has at least one rod.
        /// </summary>
        public bool HasRod => IsRoi && m_children.Count > 0;

        public bool IsRoi => m_parentPolygon == null;

        /// <summary>
        /// The setter refreshes the drawing parameters, which creates the arrow brush if needed and
        /// switches a root's fill between the arrow brush and the plain fill.
        /// </summary>
        public override bool ShowDirectionOfTravelArrows
        {
            get => m_displayDirectionOfTravelArrows;
            set
            {
                m_displayDirectionOfTravelArrows = value;
                UpdateDrawingParameters_();
            }
        }
        public double DotBrushScale
        {
            set           
            {
                // The scale is replaced whenever it changes, and an existing arrow brush is
                // rebuilt with the new scale.
                if(m_directionOfTavelBrushScale != value)
                {
                    m_directionOfTavelBrushScale = value;
                    if(m_directionOfTravelBrush != null)
                    {
                        m_directionOfTravelBrush = null;
                        CreateDirectionOfTravelBrush();
                    }
                }
            }
        }
        /// <summary>
        /// Propagates only on an actual change. Setting true marks the parent dirty, so an edited
        /// rod makes its root dirty; setting false clears all rods, so saving the root clears its
        /// whole family.
        /// </summary>
        public override bool IsDirty
        {
            get => base.IsDirty;
            set
            {
                if (base.IsDirty != value)
                {
                    base.IsDirty = value;
                    if (!value)
                    {
                        if (m_children != null)
                        {
                            foreach (VisualAnalyticRoi child in m_children)
                            {
                                child.IsDirty = false;
                            }
                        }
                    }
                    else if (m_parentPolygon != null)
                    {
                        m_parentPolygon.IsDirty = true;
                    }
                }
            }
        }

        public bool IsRectangular { get; set; }

        /// <summary>
        /// Selection is exactly the Visible state. Setting true selects and raises the selection
        /// event, and setting false collapses the region without raising an event.
        /// </summary>
        public bool IsSelected
        {
            get => Visibility == Visibility.Visible;
            set
            {
                if (value)
                {
                    Visibility = Visibility.Visible;
                    RaiseOnSelected_();
                }
                else
                {
                    Visibility = Visibility.Collapsed;
                }
            }
        }

        public List<VisualAnalyticRoi> Children => m_children;

        /// <summary>
        /// Propagates to all rods. Entering thumbnail mode removes handles and corners from the
        /// canvas, and the region is then restyled and re-rendered.
        /// </summary>
        public override bool IsThumbnailImage 
        { 
            get => base.IsThumbnailImage; 
            set 
            { 
                base.IsThumbnailImage = value;
                foreach (VisualAnalyticRoi child in Children)
                {
                    child.IsThumbnailImage = value;
                }
                if (IsThumbnailImage)
                {
                    ClearHandles_();
                    ClearCorners_();
                }
                UpdateDrawingParameters_();
                RenderAll_();
            } 
        }
        /// <summary>
        /// Rods receive the same rotation as their root.
        /// </summary>
        public override Rotation ImageRotation 
        { 
            get => base.ImageRotation; 
            set
            {
                base.ImageRotation = value;
                foreach (VisualAnalyticRoi child in m_children)
                {
                    child.ImageRotation = value;
                }
            }
        }

        public int PointCount => m_pointList.Count;
        #endregion

        #region public methods
        /// <summary>
        /// Adds a default rod inside this region and selects it. Returns null when no rod could be
        /// placed. RaiseOnRegionChanged_ then rebuilds ROI.Rods from the current rods in sensor
        /// space.
        /// </summary>
        public VisualAnalyticRoi AddChild()
        {
            // Collapsing existing rods first ensures that only the new rod ends up selected.
            CollapseAllSiblings();
            VisualAnalyticRoi child = new VisualAnalyticRoi(m_sensorResolution, m_drawingCanvas, this, Visibility.Visible, null);
            if (child != null && child.m_pointList != null && child.m_pointList.Count > 0)
            {
                m_children.Add(child);
                // The new rod's polygon is listed in the ROI straight away; RaiseOnRegionChanged_
                // below replaces the whole Rods list with transformed copies.
                ROI.Rods.Add(child.ROI.Polygon);
                child.SetDisplayResolution(m_displayResolution);
                // CollapseFamily collapses the rod, its parent and its siblings, and the
                // assignment that follows then selects only the rod.
                child.CollapseFamily();
                child.IsSelected    = true;
                child.IsThumbnailImage = IsThumbnailImage;
                child.ImageRotation = ImageRotation;
                RaiseOnRegionChanged_(this);
                UpdateCombinedChildrenGeometry();
                return child;
            }
            return null;
        }

        public void Collapse()
        {
            Visibility = Visibility.Collapsed;
        }

        public void CollapseChildren()
        {
            foreach (VisualAnalyticRoi child in m_children)
            {
                child.Collapse();
            }
        }

        /// <summary>
        /// For a rod this collapses all rods of its parent, including itself; for a root it
        /// collapses its own rods.
        /// </summary>
        public void CollapseAllSiblings()
        {
            if (m_parentPolygon != null)
            {
                m_parentPolygon.CollapseChildren();
            }
            else
            {
                CollapseChildren();
            }
        }

        /// <summary>
        /// Collapses this region and, for a rod, also its parent and every sibling.
        /// </summary>
        public void CollapseFamily()
        {
            Collapse();
            if (m_parentPolygon != null)
            {
                m_parentPolygon.Collapse();
                m_parentPolygon.CollapseChildren();
            }
        }

        public void UpdateCombinedChildrenGeometry()
        {
            m_combinedChildrenGeometry = CombineChildrenGeometry_();
        }

        /// <summary>
        /// Rods are matched by their sensor-space points, because ROI.Rods holds transformed copies
        /// once RaiseOnRegionChanged_ has run. RemoveAll drops every rod with equal points, so two
        /// identical rods would both leave the ROI.
        /// </summary>
        public void DeleteChild(VisualAnalyticRoi child)
        {
            m_children.Remove(child);
            List<System.Windows.Point> childPoints = Transform_(child.Points, GetToSensorSpaceTransform_()).ToList();

            ROI.Rods.RemoveAll(
                rod => rod.SequenceEqual(childPoints));

            child.Close();
            RenderAll_();
            RaiseOnRegionChanged_(this);
        }

        /// <summary>
        /// Removes handles from the canvas and closes every rod through ClearChild_. The base class
        /// handles the shared drawing parts.
        /// </summary>
        public override void Close()
        {
            base.Close();
            foreach (Path handle in m_handleList)
            {
                m_drawingCanvas.Children.Remove(handle);
            }

            // Iterates over a copy, because ClearChild_ removes entries from m_children.
            foreach (VisualAnalyticRoi child in new List<VisualAnalyticRoi>(m_children))
            {
                ClearChild_(child);
            }
            m_children.Clear();
        }

        /// <summary>
        /// Builds a one-line summary. For example, a root named A with direction on at 90° and two
        /// points gives "Name: A, Direction: Yes, Angle: 90°, Points { [1,2] [3,4] }, " followed by
        /// the rods' own strings inside "RODs: { }".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("Name: {0}, ", Name));
            if (IsRoi)
            {
                sb.Append(string.Format("Direction: {0}, ", IsDirectionEnabled ? "Yes" : "No"));
                if (IsDirectionEnabled)
                {
                    sb.Append(string.Format("Angle: {0}°, ", DirectionAngle));
                }
            }
            sb.Append("Points { ");
            foreach (System.Windows.Point point in Points)
            {
                sb.Append(string.Format("[{0},{1}] ", point.X, point.Y));
            }
            sb.Append("}, ");
            if (IsRoi && HasRod)
            {
                sb.Append("RODs: { ");
                foreach (VisualAnalyticRoi child in Children)
                {
                    sb.Append(child.ToString());
                }
                sb.Append("}");
            }
            return sb.ToString();
        }
        #endregion

        #region implementation
        /// <summary>
        /// Builds a rod from stored data with this region as parent and the same visibility,
        /// display resolution and rotation. The rod is kept only if it has at least one point.
        /// </summary>
        private VisualAnalyticRoi AttachChild_(AnalyticROI child)
        {
            CollapseAllSiblings();
            VisualAnalyticRoi v = new VisualAnalyticRoi(child, m_sensorResolution, m_drawingCanvas, this, Visibility, m_complementPath, null);
            v.SetDisplayResolution(m_displayResolution);
            v.ImageRotation = ImageRotation;
            if (v.m_pointList.Count > 0)
            {
                m_children.Add(v);
                return v;
            }
            return null;
        }

        /// <summary>
        /// Removes the rod's polygon from ROI.Rods by list reference, then closes the rod.
        /// </summary>
        private void ClearChild_(VisualAnalyticRoi child)
        {
            m_children.Remove(child);
            ROI.Rods.Remove(child.ROI.Polygon);
            child.Close();
        }

        /// <summary>
        /// Order matters: the arrow brush must exist before the fill is chosen, and the path is
        /// styled only after the brushes and stroke width are set.
        /// </summary>
        private void UpdateDrawingParameters_()
        {
            CreateDirectionOfTravelBrush();
            UpdateDrawingBrushParameters_();
            UpdateDrawingStrokeParameters_();
            UpdateDrawingPath_();
        }

        /// <summary>
        /// Roots fill with the arrow brush when arrows are shown and the plain fill otherwise. Rods
        /// always use the rod fill. Handles use the edit brush only when the region is selected
        /// outside thumbnails, and otherwise the transparent brush.
        /// </summary>
        private void UpdateDrawingBrushParameters_()
        {
            if (IsRoi)
            {
                if (IsThumbnailImage)
                {
                    m_currentFillBrush = ShowDirectionOfTravelArrows ? m_directionOfTravelBrush : m_parentFillEditBrush;
                    m_currentHandleBrush = m_parentHandleThumbnailBrush;
                    m_currentPerimeterBrush = m_parentPerimeterThumbnailBrush;
                }
                else
                {
                    if (!IsSelected)
                    {
                        m_currentFillBrush = ShowDirectionOfTravelArrows ? m_directionOfTravelBrush :  m_parentFillEditBrush;
                        m_currentHandleBrush = m_parentHandleThumbnailBrush;
                        m_currentPerimeterBrush = m_parentPerimeterEditBrush;
                    }
                    else
                    {
                        m_currentFillBrush = ShowDirectionOfTravelArrows ? m_directionOfTravelBrush : m_parentFillEditBrush;
                        m_currentHandleBrush = m_parentHandleEditBrush;
                        m_currentPerimeterBrush = m_parentPerimeterEditBrush;
                    }
                }
            }
            else
            {
                if (IsThumbnailImage)
                {
                    m_currentFillBrush = m_childFillThumbnailBrush;
                    m_currentHandleBrush = m_childHandleThumbnailBrush;
                    m_currentPerimeterBrush = m_childPerimeterThumbnailBrush;
                }
                else
                {
                    if (!IsSelected)
                    {
                        m_currentFillBrush = m_childFillEditBrush;
                        m_currentHandleBrush = m_childHandleThumbnailBrush;
                        m_currentPerimeterBrush = m_childPerimeterEditBrush;
                    }
                    else
                    {
                        m_currentFillBrush = m_childFillEditBrush;
                        m_currentHandleBrush = m_childHandleEditBrush;
                        m_currentPerimeterBrush = m_childPerimeterEditBrush;
                    }
                }
            }
        }

        /// <summary>
        /// Stroke widths: 8 in thumbnails, 3 when selected and 1 when unselected, with the same
        /// values for roots and rods.
        /// </summary>
        private void UpdateDrawingStrokeParameters_()
        {
            if (IsRoi)
            {
                if (IsThumbnailImage)
                {
                    m_currentStrokeThickness = k_parentThumbnailStrokeThickness;
                }
                else
                {
                    if (IsSelected)
                    {
                        m_currentStrokeThickness = k_parentEditSelectedStrokeThickness;
                    }
                    else
                    {
                        m_currentStrokeThickness = k_parentEditUnselectedStrokeThickness;
                    }
                }
            }
            else
            {
                if (IsThumbnailImage)
                {
                    m_currentStrokeThickness = k_childThumbnailStrokeThickness;
                }
                else
                {
                    if (IsSelected)
                    {
                        m_currentStrokeThickness = k_childEditSelectedStrokeThickness;
                    }
                    else
                    {
                        m_currentStrokeThickness = k_childEditUnselectedStrokeThickness;
                    }
                }
            }
        }

        private void UpdateDrawingPath_()
        {
            if (m_polygonDrawingPath != null)
            {
                m_polygonDrawingPath.StrokeThickness    = m_currentStrokeThickness;
                m_polygonDrawingPath.Stroke             = m_currentPerimeterBrush;
                m_polygonDrawingPath.Fill               = m_currentFillBrush;
            }
        }

        /// <summary>
        /// A root's default polygon is built from the canvas size with a margin of 100.
        /// </summary>
        private void CreateDefaultPolygon_()
        {
            m_pointList = MakeRectangularPolygonWithMargin_(m_drawingCanvas.Width, m_drawingCanvas.Height, 100);
        }

        /// <summary>
        /// Returns the rectangle centred on center. For example, center (400,300) with 50×100 gives
        /// corners from (375,250) to (425,350).
        /// </summary>
        private List<System.Windows.Point> RectInROI_(
            System.Windows.Point center,
            Geometry                boundingPolygon,
            double                  width,
            double                  height)
        {
            Rect r = new Rect(center.X - width / 2.0, center.Y - height / 2.0, width, height);
            return MakeRectangularPolygon_(r);
        }

        /// <summary>
        /// A new rod is a 50 wide by 100 tall rectangle searched for inside the parent's bounding
        /// geometry.
        /// </summary>
        private List<System.Windows.Point> CreateDefaultRodPolygon_()
        {
            Geometry parentGeometry = GetBoundingGeometry_();
            return CreateRectInPolygon_(parentGeometry, 50, 100);
        }

        /// <summary>
        /// Tries the centre of the bounding box first. If that yields nothing, it scans columns
        /// left of the centre in steps of 50 and then right of it, and within each column scans
        /// rows up and then down in steps of 100. It returns the first result, or null if none is
        /// found.
        /// </summary>
        private List<System.Windows.Point> CreateRectInPolygon_(Geometry boundingPolygon, double width, double height)
        {
            List<System.Windows.Point> points = null;
            // Define the ROI in the center
            Rect boundingRect = boundingPolygon.Bounds;
            System.Windows.Point midpoint = VisualAnalyticGeometry.Midpoint(boundingRect.TopLeft, boundingRect.BottomRight);

            points = RectInROI_(midpoint, boundingPolygon, width, height);
            if (points != null)
            {
                return points;
            }

            // Step counts cover half the box. For example, a 400×600 box gives 4 column steps and
            // 3 row steps, so X ranges over mid−0 to mid−150 and Y over mid±0 to mid±200.
            int widthRepeat = (int)(boundingRect.Width / 2 / 50);
            int heightRepeat = (int)(boundingRect.Height / 2 / 100);

            System.Windows.Point testPoint = new();

            for (int i = 0; i < widthRepeat; i++)
            {
                testPoint.X = midpoint.X - 50 * i;
                for (int j = 0; j < heightRepeat; j++)
                {
                    testPoint.Y = midpoint.Y - 100 * j;
                    points = RectInROI_(testPoint, boundingPolygon, width, height);
                    if (points != null)
                    {
                        return points;
                    }
                }

                for (int j = 0; j < heightRepeat; j++)
                {
                    testPoint.Y = midpoint.Y + 100 * j;
                    points = RectInROI_(testPoint, boundingPolygon, width, height);
                    if (points != null)
                    {
                        return points;
                    }
                }
            }

            for (int i = 0; i < widthRepeat; i++)
            {
                testPoint.X = midpoint.X + 50 * i;
                for (int j = 0; j < heightRepeat; j++)
                {
                    testPoint.Y = midpoint.Y - 100 * j;
                    points = RectInROI_(testPoint, boundingPolygon, width, height);
                    if (points != null)
                    {
                        return points;
                    }
                }

                for (int j = 0; j < heightRepeat; j++)
                {
                    testPoint.Y = midpoint.Y + 100 * j;
                    points = RectInROI_(testPoint, boundingPolygon, width, height);
                    if (points != null)
                    {
                        return points;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Centres a 50×100 rectangle on the canvas. For example, an 800×600 canvas gives (375,250)
        /// to (425,350).
        /// </summary>
        private void CreateDefaultPrivacyMask_()
        {
            System.Windows.Point midpoint = new System.Windows.Point(m_drawingCanvas.Width / 2, m_drawingCanvas.Height / 2);
            Rect r = new Rect(midpoint.X - 25, midpoint.Y - 50, 25 * 2, 50 * 2);
            m_pointList = MakeRectangularPolygon_(r);
        }

        /// <summary>
        /// For a rod, the parent's current geometry becomes the bounding geometry before the base
        /// class evaluates it.
        /// </summary>
        protected override Geometry GetBoundingGeometry_()
        {
            if (m_parentPolygon != null)
            {
                m_boundingGeometry = m_parentPolygon.Geometry;
            }
            return base.GetBoundingGeometry_();
        }

        /// <summary>
        /// For a root, rewrites the stored polygon and rods into sensor space, then publishes the
        /// change through the base class. A rod forwards to its parent so that the parent rebuilds
        /// its rod list. Observers are notified in both cases, but only when m_analyticRegion is
        /// set.
        /// </summary>
        protected override void RaiseOnRegionChanged_(VisualAnalyticRegion region)
        {
            if (region is VisualAnalyticRoi analyticRoi)
            {
                if (m_analyticRegion != null)
                {
                    if (IsRoi)
                    {
                        // The same transform is applied to the polygon and to each rod, so they
                        // stay in one coordinate space.
                        System.Windows.Media.Transform transform = GetToSensorSpaceTransform_();
                        ((AnalyticROI)m_analyticRegion).Polygon = Transform_(analyticRoi.Points, transform).ToList();
                        List<List<System.Windows.Point>> rods = new();
                        if (analyticRoi.HasRod)
                        {
                            rods = analyticRoi.Children.Select(child => Transform_(child.Points, transform).ToList()).ToList();
                        }
                        ((AnalyticROI)m_analyticRegion).Rods = rods;
                        region.AnalyticRegion = m_analyticRegion;
                        base.RaiseOnRegionChanged_(region);
                    }
                    // A rod's change reaches the ROI only through its root's Rods list, so the
                    // root is asked to rebuild it.
                    if (m_parentPolygon != null)
                    {
                        m_parentPolygon.ForceAnalyticRegionUpdate();
                    }
                    Notify();
                }
            }
        }

        public void ForceAnalyticRegionUpdate()
        {
            RaiseOnRegionChanged_(this);
        }

        /// <summary>
        /// Groups the path data of all rods under a Nonzero fill rule, so overlapping rods act as
        /// their union. Rods with no path data are skipped.
        /// </summary>
        private System.Windows.Media.Geometry CombineChildrenGeometry_()
        {
            if (m_children.Count > 0)
            {
                GeometryGroup parentGeometryGroup = new GeometryGroup();
                parentGeometryGroup.FillRule = FillRule.Nonzero;
                foreach (VisualAnalyticRoi child in m_children)
                {
                    if (child != null && child.m_polygonDrawingPath.Data != null)
                    {
                        parentGeometryGroup.Children.Add(child.m_polygonDrawingPath.Data);
                    }
                }
                return parentGeometryGroup;
            }
            return null;
        }

        /// <summary>
        /// Sets the path to this polygon minus every rod that is in thumbnail mode. Rods in edit
        /// mode stay drawn on top instead of cut out. The self-union only seeds a CombinedGeometry
        /// for the loop.
        /// </summary>
        private void EraseChildGeometry_()
        {
            System.Windows.Media.Geometry geometry = VisualAnalyticGeometry.MakePolygonGeometry(m_pointList);
            if (m_children.Count > 0)
            {
                CombinedGeometry combinedGeometry = new CombinedGeometry(GeometryCombineMode.Union, geometry, geometry);
                foreach (VisualAnalyticRoi child in m_children)
                {
                    if (child.IsThumbnailImage)
                    {
                        combinedGeometry = new CombinedGeometry(GeometryCombineMode.Exclude, combinedGeometry, child.Geometry);
                    }
                }
                geometry = combinedGeometry;
            }

            m_polygonDrawingPath.Data = geometry;
        }

        /// <summary>
        /// Unsubscribes each handle before removing it from the canvas, then empties the list so
        /// that new handle Tags start again at 0.
        /// </summary>
        private void ClearHandles_()
        {
            foreach (Path handle in m_handleList)
            {
                handle.MouseMove -= OnHandleMouseMove;
                m_drawingCanvas.Children.Remove(handle);
            }
            m_handleList.Clear();
        }

        /// <summary>
        /// Rebuilds the path geometry from the points. The complement is updated here only while
        /// the region is selected.
        /// </summary>
        private void RenderPolygonPath_()
        {
            if (m_pointList.Count > 0)
            {
                m_polygonDrawingPath.Data = VisualAnalyticGeometry.MakePolygonGeometry(m_pointList);
                if (m_complementPath != null && Visibility == Visibility.Visible)
                {
                    RenderComplement_(Geometry);
                }
            }
        }

        /// <summary>
        /// Rebuilds one midpoint handle per edge, including the closing edge from the last point
        /// back to point 0. Rectangular regions and thumbnails get no handles, and none are drawn
        /// once the count reaches MaxPoints.
        /// </summary>
        private void RenderHandles_()
        {
            if (!IsRectangular && !IsThumbnailImage)
            {
                ClearHandles_();
                if (m_pointList.Count < MaxPoints)
                {
                    for (int i = 0; i < m_pointList.Count; i++)
                    {
                        System.Windows.Point point = m_pointList[i];
                        System.Windows.Point next = NextPoint_(m_pointList, i);
                        System.Windows.Point midpoint = VisualAnalyticGeometry.Midpoint(point, next);

                        Path handle = CreateHandle_(midpoint);
                        m_drawingCanvas.Children.Add(handle);
                    }
                }
            }
        }

        /// <summary>
        /// Full redraw in dependency order: simplify the points, refresh the rod unions, draw the
        /// path and complement, and cut out thumbnail rods. Handles and corners are drawn only when
        /// selected. A rod outside thumbnails then re-renders its parent so that the parent
        /// reflects the change.
        /// </summary>
        protected override void RenderAll_()
        {
            StraightenLines();

            UpdateParentCombinedGeometry_();
            UpdateCombinedChildrenGeometry();

            RenderPolygonPath_();
            FillComplement_();
            EraseChildGeometry_();
            if (!IsThumbnailImage)
            {
                if (IsSelected)
                {
                    RenderHandles_();
                    RenderCorners_(OnCornerMouseMove_, OnCornerClicked_);
                }
                if (m_parentPolygon != null)
                {
                    m_parentPolygon.Render();
                }
            }
        }

        /// <summary>
        /// Scales the handle size by canvas width over display width, so the circle keeps a fixed
        /// size on screen. For example, a 1920-wide canvas shown at 960 gives a scale of 2 and a
        /// radius of 8 canvas units. A zero size on either side leaves the scale at 1.
        /// </summary>
        private System.Windows.Media.Geometry CreateHandleGeometry_(System.Windows.Point point)
        {
            double canvasScaleX = 1.0;
            double canvasScaleY = 1.0;

            if(m_drawingCanvas.Width != 0 && m_displayResolution.Width != 0)
            {
                canvasScaleX = m_drawingCanvas.Width / m_displayResolution.Width;
            }
            if(m_drawingCanvas.Height != 0 && m_displayResolution.Height != 0)
            {
                canvasScaleY = m_drawingCanvas.Height / m_displayResolution.Height;
            }

            // The geometry here should be the size on the screen (ie. not affected by the scaling of the underlying drawing canvas)
            double cornerSideX=4*canvasScaleX;
            double cornerSideY=4*canvasScaleY;
            point = MoveAwayFromBorder_(point, cornerSideX, cornerSideY);
            return VisualAnalyticGeometry.MakeCircleGeometry(point,cornerSideX, cornerSideY);
        }

        /// <summary>
        /// Builds a square corner with a half side of 4 times the same canvas-to-display scale,
        /// after pulling the point away from the border.
        /// </summary>
        protected override System.Windows.Media.Geometry CreateCornerGeometry_(System.Windows.Point point)
        {
            // Get scaling factors to remove impact of canvas scaling
            double canvasScaleX = 1.0;
            double canvasScaleY = 1.0;
            if(m_drawingCanvas.Width != 0 && m_displayResolution.Width != 0)
            {
                canvasScaleX = m_drawingCanvas.Width / m_displayResolution.Width;
            }
            if(m_drawingCanvas.Height != 0 && m_displayResolution.Height != 0)
            {
                canvasScaleY = m_drawingCanvas.Height / m_displayResolution.Height;
            }
            // The geometry here should be the size on the screen (ie. not affected by the scaling of the underlying drawing canvas)
            double cornerSideX=4*canvasScaleX;
            double cornerSideY=4*canvasScaleY;
            System.Windows.Point boundedPoint = MoveAwayFromBorder_(point,cornerSideX,cornerSideY);
            return VisualAnalyticGeometry.MakePolygonGeometry(new List<System.Windows.Point>
            {
                new System.Windows.Point(boundedPoint.X - cornerSideX, boundedPoint.Y - cornerSideY),
                new System.Windows.Point(boundedPoint.X + cornerSideX, boundedPoint.Y - cornerSideY),
                new System.Windows.Point(boundedPoint.X + cornerSideX, boundedPoint.Y + cornerSideY),
                new System.Windows.Point(boundedPoint.X - cornerSideX, boundedPoint.Y + cornerSideY)

            });
        }

        /// <summary>
        /// A new handle is appended to m_handleList, and its Tag is set to its index there, which
        /// matches the edge's first point when handles are created in point order.
        /// </summary>
        private Path CreateHandle_(System.Windows.Point point)
        {
            Path handle = new Path();
            handle.Data = CreateHandleGeometry_(point);
            Canvas.SetLeft(handle, 0);
            Canvas.SetTop(handle, 0);
            handle.StrokeThickness = k_handleStrokeThickness;
            handle.Fill = m_currentHandleBrush;
            handle.Stroke = m_currentHandleBrush;
            handle.Cursor = ms_cursorSizeAll;
            handle.Tag = m_handleList.Count;
            m_handleList.Add(handle);
            handle.MouseMove += OnHandleMouseMove;
            return handle;
        }

        /// <summary>
        /// Two passes: the first drops corners that lie on a straight line with their neighbours,
        /// and the second drops corners too close to their predecessor. Each removal is subject to
        /// the checks in SimplifyPoints_.
        /// </summary>
        public void StraightenLines()
        {
            // remove intermediate corners if on a straight line.
            SimplifyPoints_(
                (previous, current, next) =>
                {
                    return VisualAnalyticGeometry.AreStraight(previous, current, next);
                });

            // remove corners that are too close.
            SimplifyPoints_(
                (previous, current, next) =>
                {
                    return VisualAnalyticGeometry.AreTooClose(previous, current);
                });
        }

        /// <summary>
        /// Runs only for non-rectangular polygons with more than 3 points. Candidates are collected
        /// against the unchanged list and then removed one at a time while more than 3 remain. A
        /// removal whose polygon fails IsGeometryAcceptable_ is undone. Change events fire whenever
        /// any candidate was found, even if every removal was undone.
        /// </summary>
        private void SimplifyPoints_(Func<System.Windows.Point, System.Windows.Point, System.Windows.Point, bool> canSimplify)
        {
            if (m_pointList.Count > 3 && !IsRectangular)
            {
                List<System.Windows.Point> attemptedPointList = [..m_pointList];
                List<System.Windows.Point> pointsToRemove = [];
                for (int i = 0; i < attemptedPointList.Count; i++)
                {
                    System.Windows.Point previous = PreviousPoint_(attemptedPointList, i);
                    System.Windows.Point current = attemptedPointList[i];
                    System.Windows.Point next = NextPoint_(attemptedPointList, i);
                    if (canSimplify(previous, current, next))
                    {
                        pointsToRemove.Add(current);
                    }
                }

                if (pointsToRemove.Count > 0)
                {
                    foreach (System.Windows.Point point in pointsToRemove)
                    {
                        if (attemptedPointList.Count > 3)
                        {
                            List<System.Windows.Point> savedPointList = [..attemptedPointList];
                            attemptedPointList.Remove(point);
                            Geometry geometry = VisualAnalyticGeometry.MakePolygonGeometry(attemptedPointList);
                            if (!IsGeometryAcceptable_(geometry))
                            {
                                attemptedPointList = savedPointList;
                            }
                        }
                    }

                    // The points are replaced, and the region is marked dirty, only when at least
                    // one removal survived the checks.
                    if (m_pointList.Count > attemptedPointList.Count)
                    {
                        m_pointList = attemptedPointList;
                        IsDirty = true;
                    }

                    RaiseOnRegionChanged_(this);
                    Notify();
                }
            }
        }

        /// <summary>
        /// Does nothing while the canvas rectangle fully contains the polygon. Otherwise it adopts
        /// the intersection's points when they exist and number at most MaxPoints, and falls back
        /// to clamping each outside point. Either way it then publishes the change and notifies
        /// observers.
        /// </summary>
        public void ClipRegionIfNeeded()
        {
            Geometry geometry = VisualAnalyticGeometry.MakePolygonGeometry(m_pointList);
            if (!m_drawingCanvasGeometry.FillContains(geometry))
            {
                List<System.Windows.Point> attemptedPointList = VisualAnalyticGeometry.GetPointsFromGeometry(new CombinedGeometry(GeometryCombineMode.Intersect, geometry, m_drawingCanvasGeometry));
                if (attemptedPointList != null && attemptedPointList.Count <= MaxPoints)
                {
                    m_pointList = attemptedPointList;
                    RaiseOnRegionChanged_(this);
                }
                else
                {
                    ClipPointsToRegion_();
                    RaiseOnRegionChanged_(this);
                }
                Notify();
            }
        }

        /// <summary>
        /// A rod's shape change alters its parent's rod union, so the parent's combined geometry is
        /// recomputed.
        /// </summary>
        protected void UpdateParentCombinedGeometry_()
        {
            if (m_parentPolygon != null)
            {
                m_parentPolygon.UpdateCombinedChildrenGeometry();
            }
        }

        /// <summary>
        /// Clamps only points outside the canvas rectangle, passing its height, 0, width and 0 as
        /// bounds. Points already inside keep their values.
        /// </summary>
        private void ClipPointsToRegion_()
        {
            for(int k = 0; k < m_pointList.Count; k++)
            {
                if (!m_drawingCanvasGeometry.FillContains(m_pointList[k]))
                {
                    m_pointList[k] = GeometryOps.ClipToBounds(m_pointList[k], m_drawingCanvasGeometry.Bounds.Height, 0, m_drawingCanvasGeometry.Bounds.Width, 0);
                }
            }
        }
        #endregion

        #region direction of travel brush
        /// <summary>
        /// Builds the arrow brush and a hover copy only once, and only while arrows are shown;
        /// DotBrushScale clears the brush to force a rebuild. The hover copy gets its own grid
        /// whose background is the hover fill.
        /// </summary>
        private void CreateDirectionOfTravelBrush()
        {
            if (m_directionOfTravelBrush == null && ShowDirectionOfTravelArrows)
            {
                Grid basePattern = CreateDirectionOfTravelGrid_();

                m_directionOfTravelBrush = new VisualBrush();
                m_directionOfTravelBrush.TileMode = TileMode.None;
                m_directionOfTravelBrush.Stretch = Stretch.UniformToFill;
                m_directionOfTravelBrush.Visual = basePattern;

                m_directionOfTravelHoverBrush = m_directionOfTravelBrush.Clone();
                Grid hoverPattern = CreateDirectionOfTravelGrid_();
                hoverPattern.Background = m_parentFillEditHoverBrush;
                m_directionOfTravelHoverBrush.Visual = hoverPattern;
            }
        }

        /// <summary>
        /// Builds a 500×500 grid of 12 columns by 9 rows. Its background is the fill brush current
        /// at build time, which carries into the tiled brush.
        /// </summary>
        private Grid CreateDirectionOfTravelGrid_()
        {
            Grid pattern = new Grid();
            pattern.Width = 500;
            pattern.Height = 500;
            int x = 12;         // number of columns
            int y = 9;          // number of rows
            pattern.Background = m_currentFillBrush;
            pattern.HorizontalAlignment = HorizontalAlignment.Left;
            pattern.VerticalAlignment = VerticalAlignment.Top;
            pattern.ShowGridLines = false;
            for (int i = 0; i < x; i++)
            {
                pattern.ColumnDefinitions.Add(new ColumnDefinition());
            }
            for (int i = 0; i < y; i++)
            {
                pattern.RowDefinitions.Add(new RowDefinition());
            }

            for (int i = 1; i < x; i++)
            {
                for (int j = 1; j < y; j++)
                {
                    DirectionOfTravelVisual arrow = new DirectionOfTravelVisual();
                    arrow.IsEnabled = false;
                    arrow.AngleOffset = 180;            // for some reason path is rotated by fixed angle of 180 degrees
                    arrow.Angle = m_directionOfTravelAngle;
                    if(m_directionOfTavelBrushScale < 1.0)
                    {
                        arrow.ShowWideArrow = true;
                        arrow.Color = m_currentPerimeterBrush;
                    }
                    // Arrows are placed in a checkerboard of cells with row and column of
                    // different parity, skipping row 0 and column 0. That gives 6×4 + 5×4 = 44
                    // arrows per grid, all of which are added to m_directionOfTravelArrows.
                    if ((i % 2) != (j % 2))
                    {
                        Grid.SetColumn(arrow, i);
                        Grid.SetRow(arrow, j);
                        pattern.Children.Add(arrow);
                        m_directionOfTravelArrows.Add(arrow);
                    }
                }
            }
            // A scale of exactly 1.0 leaves the grid untransformed.
            if(m_directionOfTavelBrushScale != 1.0)
            {
                System.Windows.Media.ScaleTransform scale = new System.Windows.Media.ScaleTransform(m_directionOfTavelBrushScale, m_directionOfTavelBrushScale);
                pattern.RenderTransform = scale;
            }

            return pattern;
        }
        #endregion

        #region drawing
        /// <summary>
        /// Ends a whole-shape drag: the visual offset is dropped and m_dragDelta is added to every
        /// point. For example, a drag from (100,100) to (130,90) moves each point by (30,−10). The
        /// result is then clipped and fully re-rendered.
        /// </summary>
        private void RenderAllWithDelta_()
        {
            m_polygonDrawingPath.RenderTransform = new TranslateTransform(0, 0);
            m_polygonDrawingPath.Data = VisualAnalyticGeometry.MakePolygonGeometry(m_pointList);
            for (int i = 0; i < m_pointList.Count; i++)
            {
                m_pointList[i] += m_dragDelta;
            }
            IsDirty = true;
            ClipRegionIfNeeded();
            RenderAll_();
        }

        /// <summary>
        /// Sets the complement to the canvas rectangle minus the given geometry. During a drag this
        /// is the translated geometry, so the shading follows the mouse.
        /// </summary>
        private void RenderComplement_(Geometry geometry)
        {
            if (m_complementPath != null)
            {
                m_complementPath.Data = new CombinedGeometry(GeometryCombineMode.Exclude,
                new RectangleGeometry(m_drawingRect), geometry);
            }
        }

        // slow. 
        private bool IsGeometryAcceptable_(Geometry attemptedGeometry)
        {
            // A shape is accepted when its overlap with the inner canvas core forms a single
            // polygon, or, when no core exists, when the shape itself forms one. The drag handlers
            // rely on this check to reject candidate shapes.
            if (m_coreDrawingCanvasGeometry != null)
            {
                return VisualAnalyticGeometry.IsGeometryFormingOnePolygon(new CombinedGeometry(GeometryCombineMode.Intersect, attemptedGeometry, m_coreDrawingCanvasGeometry));
            }
            else
            {
                return VisualAnalyticGeometry.IsGeometryFormingOnePolygon(attemptedGeometry);
            }
        }

        /// <summary>
        /// Restores an axis-aligned rectangle after a drag by using the min and max of the four
        /// points in fixed order: top-left, top-right, bottom-right, bottom-left. For example,
        /// (10,5), (50,7), (48,40), (12,38) become (10,5), (50,5), (50,40), (10,40). Any count
        /// other than 4 is left as is.
        /// </summary>
        private void Rerectangularize_()
        {
            if (m_pointList == null || m_pointList.Count != 4)
            {
                return;
            }
            double left = Math.Min(m_pointList[0].X, Math.Min(m_pointList[1].X, Math.Min(m_pointList[2].X, m_pointList[3].X)));
            double top = Math.Min(m_pointList[0].Y, Math.Min(m_pointList[1].Y, Math.Min(m_pointList[2].Y, m_pointList[3].Y)));
            double right = Math.Max(m_pointList[0].X, Math.Max(m_pointList[1].X, Math.Max(m_pointList[2].X, m_pointList[3].X)));
            double bottom = Math.Max(m_pointList[0].Y, Math.Max(m_pointList[1].Y, Math.Max(m_pointList[2].Y, m_pointList[3].Y)));

            m_pointList[0] = new System.Windows.Point(left, top);
            m_pointList[1] = new System.Windows.Point(right, top);
            m_pointList[2] = new System.Windows.Point(right, bottom);
            m_pointList[3] = new System.Windows.Point(left, bottom);
        }

        /// <summary>
        /// Wraps around the ring; for example, with 4 points, index 3 maps to 0. The list must not
        /// be empty, because modulo by zero throws DivideByZeroException.
        /// </summary>
        private int NextIndex_(List<System.Windows.Point> points, int currentIndex)
        {
            return ((currentIndex + 1) % points.Count);
        }

        /// <summary>
        /// Adds Count before subtracting so that index 0 wraps to Count−1 instead of going
        /// negative.
        /// </summary>
        private int PreviousIndex_(List<System.Windows.Point> points, int currentIndex)
        {
            return ((currentIndex + points.Count - 1) % points.Count);
        }

        private System.Windows.Point NextPoint_(List<System.Windows.Point> points, int currentIndex)
        {
            return points[(NextIndex_(points, currentIndex))];
        }

        private System.Windows.Point PreviousPoint_(List<System.Windows.Point> points, int currentIndex)
        {
            return points[(PreviousIndex_(points, currentIndex))];
        }
        #endregion

        #region events
        /// <summary>
        /// Runs during a whole-shape drag. Only the visuals move, through a RenderTransform (or new
        /// geometry for rectangles); m_pointList stays unchanged until RenderAllWithDelta_. Moves
        /// of 3 units or less on both axes are ignored.
        /// </summary>
        private void OnPolygonPathDrag_(object sender, DragEventArgs e)
        {
            if (!IsSelected)
            {
                return;
            }
            m_polygonDrawingPath.Cursor = ms_cursorHandGrab;
            System.Windows.Point currentMousePosition = e.GetPosition(m_drawingCanvas);
            if (Math.Abs(currentMousePosition.X - m_dragPrior.X) > 3 ||
                Math.Abs(currentMousePosition.Y - m_dragPrior.Y) > 3)
            {
                // ignore tiny movements
                System.Windows.Vector delta = currentMousePosition - m_dragPrior;
                System.Windows.Vector deltaOfOrigin = currentMousePosition - m_dragOrigin;
                Geometry geometry = VisualAnalyticGeometry.MakeTranslatedPolygonGeometry(m_pointList, deltaOfOrigin);

                // check that we didn't just hit another polygon
                if (IsGeometryAcceptable_(geometry))
                {
                    // The offset is measured from the drag origin, not from the last position, so
                    // every accepted step replaces the transform rather than adding to it.
                    m_dragDelta = currentMousePosition - m_dragOrigin;

                    // make geometry the unadjusted coordinates.
                    m_polygonDrawingPath.Data = VisualAnalyticGeometry.MakePolygonGeometry(m_pointList);

                    TranslateTransform offset = new TranslateTransform(m_dragDelta.X, m_dragDelta.Y);

                    // move polygon (border only) with mouse pointer
                    if (IsRectangular)
                    {
                        m_polygonDrawingPath.Data = geometry;
                    }
                    else
                    {
                        m_polygonDrawingPath.RenderTransform = offset;
                        RenderComplement_(geometry);
                    }

                    // move all points accordingly
                    for (int i = 0; i < m_pointList.Count; i++)
                    {
                        m_cornerList[i].RenderTransform = offset;
                        if (!IsRectangular && m_pointList.Count < MaxPoints)
                        {
                            m_handleList[i].RenderTransform = offset;
                        }
                    }
                }
                else
                {
                    // When a shape is rejected, the origin is shifted by the mouse step so that
                    // the offset from the origin stays unchanged. For example, a rejected move of
                    // (10,0) also moves the origin by (10,0), and the shape holds still at the
                    // blocked edge.
                    m_dragOrigin += delta;
                }
                m_dragPrior = currentMousePosition;

            }
        }

        /// <summary>
        /// With the left button pressed, starts a corner drag on the corner identified by its Tag;
        /// when the drag ends, the region is clipped, redrawn and published. For rectangles the
        /// four points are squared up again afterwards. Without a button, the cursor shows the
        /// delete cursor while left Ctrl is held.
        /// </summary>
        private void OnCornerMouseMove_(object sender, MouseEventArgs e)
        {
            if (!IsThumbnailImage)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    m_dragPrior = e.GetPosition(m_drawingCanvas);
                    m_dragIndex = DragIndexFromTag_(sender);
                    if (m_dragIndex >= 0)
                    {
                        if (IsRectangular)
                        {
                            DoDragDrop_(OnRectangularCornerDrag_);
                            Rerectangularize_();
                        }
                        else
                        {
                            DoDragDrop_(OnCornerDrag_);
                        }
                        IsDirty = true;
                        ClipRegionIfNeeded();
                        RenderAll_();
                        RaiseOnRegionChanged_(this);
                    }
                }
                else
                {
                    if (Keyboard.IsKeyDown(Key.LeftCtrl))
                    {
                        ((Path)sender).Cursor = ResourceCache.GetCursor(GuiClr.Res.Cursors.DeleteCorner);
                    }
                    else
                    {
                        ((Path)sender).Cursor = ms_cursorSizeAll;
                    }
                }
            }
        }


        /// <summary>
        /// Moves one corner to the mouse when doing so neither makes the polygon cross itself nor
        /// fails IsGeometryAcceptable_. Only the dragged corner, the path and the handles are
        /// redrawn during the drag.
        /// </summary>
        private void OnCornerDrag_(object sender, DragEventArgs e)
        {
            if (!IsSelected)
            {
                return;
            }
            System.Windows.Point currentMousePosition = e.GetPosition(m_drawingCanvas);
            if (Math.Abs(currentMousePosition.X - m_dragPrior.X) > 3 ||
                Math.Abs(currentMousePosition.Y - m_dragPrior.Y) > 3)
            {
                // ignore tiny movements
                if (!VisualAnalyticGeometry.SelfCrossingIfOneMoved(m_pointList, m_dragIndex, currentMousePosition))
                {
                    Geometry geometry = VisualAnalyticGeometry.MakeModifiedPolygonGeometry(m_pointList, currentMousePosition, m_dragIndex);
                    if (IsGeometryAcceptable_(geometry))
                    {
                        m_dragPrior = currentMousePosition;
                        m_pointList[m_dragIndex] = currentMousePosition;

                        m_cornerList[m_dragIndex].Data = CreateCornerGeometry_(currentMousePosition);
                        m_cornerList[m_dragIndex].Fill = m_currentFillBrush;
                        m_cornerList[m_dragIndex].Stroke = m_currentHandleBrush;
                        m_cornerList[m_dragIndex].StrokeThickness = k_handleStrokeThickness;

                        RenderPolygonPath_();
                        RenderHandles_();
                        IsDirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// Ctrl-click removes the clicked corner's point, located by the corner's position in
        /// m_cornerList. The point count must exceed MinPoints first. RenderAll_ then redraws the
        /// shape.
        /// </summary>
        private void OnCornerClicked_(object sender, MouseButtonEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                //remove point from polygon if > MinPoints
                if (m_pointList.Count > MinPoints)
                {
                    Path clickedCorner = (Path)sender;
                    m_pointList.RemoveAt(m_cornerList.FindIndex(corner => corner.Equals(clickedCorner)));
                    RenderAll_();
                }
            }
        }

        /// <summary>
        /// Drags a rectangle corner while keeping the opposite corner fixed. For index 0
        /// (top-left): the opposite is 2, point 3 takes the mouse X and point 1 takes the mouse Y.
        /// For index 1: the opposite is 3, point 2 takes the mouse X and point 0 takes the mouse Y.
        /// Rectangles narrower or shorter than 8 are refused.
        /// </summary>
        private void OnRectangularCornerDrag_(object sender, DragEventArgs e)
        {
            if (!IsSelected)
            {
                return;
            }
            System.Windows.Point currentMousePosition = e.GetPosition(m_drawingCanvas);
            if (Math.Abs(currentMousePosition.X - m_dragPrior.X) > 3 ||
                Math.Abs(currentMousePosition.Y - m_dragPrior.Y) > 3)
            {
                // calc indexes
                int previousIndex = PreviousIndex_(m_pointList, m_dragIndex);
                int nextIndex = NextIndex_(m_pointList, m_dragIndex);
                int oppositeIndex = (m_dragIndex + 4 + 2) % 4;
                int xFixedIndex = (m_dragIndex % 2 == 0) ? previousIndex : nextIndex;
                int yFixedIndex = (m_dragIndex % 2 != 0) ? previousIndex : nextIndex;
                
                System.Windows.Point oppositePoint = m_pointList[oppositeIndex];

                // calc geometry
                System.Windows.Point center = VisualAnalyticGeometry.Midpoint(currentMousePosition, oppositePoint);
                double width = Math.Abs(currentMousePosition.X - oppositePoint.X);
                double height = Math.Abs(currentMousePosition.Y - oppositePoint.Y);
                Geometry geometry = VisualAnalyticGeometry.MakeRectangleGeometry(center, width, height);

                // check that we didn't just hit another polygon
                if (IsGeometryAcceptable_(geometry))
                {
                    m_dragPrior = currentMousePosition;

                    Rect bounds = geometry.Bounds;
                    if (bounds.Width >= 8 && bounds.Height >= 8)
                    {
                        m_pointList[m_dragIndex] = currentMousePosition;
                        m_pointList[xFixedIndex] = new System.Windows.Point(currentMousePosition.X, oppositePoint.Y);
                        m_pointList[yFixedIndex] = new System.Windows.Point(oppositePoint.X, currentMousePosition.Y);

                        m_cornerList[m_dragIndex].Data = CreateCornerGeometry_(currentMousePosition);
                        m_cornerList[xFixedIndex].Data = CreateCornerGeometry_(m_pointList[xFixedIndex]);
                        m_cornerList[yFixedIndex].Data = CreateCornerGeometry_(m_pointList[yFixedIndex]);

                        RenderPolygonPath_();
                        IsDirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// Pressing on a midpoint handle inserts a new corner right after the edge's first point
        /// and drags it. For example, handle 2 on a 4-point polygon inserts index 3 between points
        /// 2 and 3. Clipping, rendering and publishing follow even when the Tag gives no index.
        /// </summary>
        public void OnHandleMouseMove(object sender, MouseEventArgs e)
        {
            if (!IsThumbnailImage)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    m_dragOrigin = m_dragPrior = e.GetPosition(m_drawingCanvas);
                    m_dragIndex = DragIndexFromTag_(sender);
                    CollapseChildren();
                    if (m_dragIndex >= 0)
                    {
                        m_dragIndex++;
                        Path corner = CreateCorner_(m_dragIndex, m_dragOrigin, OnCornerMouseMove_, OnCornerClicked_);
                        // CreateCorner_ itself inserts the corner into m_cornerList, so only the
                        // point is inserted here and the two lists keep matching indices.
                        m_pointList.Insert(m_dragIndex, m_dragOrigin);
                        m_drawingCanvas.Children.Add(corner);

                        DoDragDrop_(OnCornerDrag_);
                        IsDirty = true;
                        Notify();
                    }
                    ClipRegionIfNeeded();
                    RenderAll_();
                    RaiseOnRegionChanged_(this);
                }
            }
        }

        /// <summary>
        /// Inserts the new corner into m_cornerList at its point index, so the list keeps matching
        /// m_pointList when a point is inserted at the same index. The click handler is attached
        /// only when a move handler is given.
        /// </summary>
        protected override Path CreateCorner_(int index, System.Windows.Point point, MouseEventHandler handler, MouseButtonEventHandler clickHandler = null)
        {
            Path corner = new Path();
            corner.Data = CreateCornerGeometry_(point);
            Canvas.SetLeft(corner, 0);
            Canvas.SetTop(corner, 0);
            corner.StrokeThickness = k_handleStrokeThickness;
            corner.Fill = m_currentHandleBrush;
            corner.Stroke = m_currentHandleBrush;
            corner.Cursor = System.Windows.Input.Cursors.SizeAll;
            corner.Tag = index;
            m_cornerList.Insert(index, corner);
            if (handler != null)
            {
                corner.MouseMove += handler;
                if (clickHandler != null)
                {
                    corner.MouseDown += clickHandler;
                }
            }

            return corner;
        }

        /// <summary>
        /// Clicking inside selects the region: a root collapses its rods, while a rod collapses its
        /// parent and siblings before being made visible. Marking the event handled stops it from
        /// bubbling further.
        /// </summary>
        private void OnPolygonPathMouseLeftButtonUp_(object sender, MouseButtonEventArgs e)
        {
            if (!IsThumbnailImage)
            {
                m_polygonDrawingPath.Cursor = ms_cursorHandOpen;
                if (IsRoi)
                {
                    CollapseChildren();
                }
                else
                {
                    CollapseFamily();
                }

                Visibility = Visibility.Visible;
                OnClickInside(this);
                Render();
                RaiseOnSelected_();
                e.Handled = true;
            }
        }

        private void OnPolygonPathMouseLeftButtonDown_(object sender, MouseButtonEventArgs e)
        {
            if (!IsThumbnailImage)
            {
                m_polygonDrawingPath.Cursor = ms_cursorHandGrab;
            }
        }

        /// <summary>
        /// Ignored in thumbnails, when unselected, or while zoomed. Near an edge, the cursor
        /// follows the edge's direction and a press starts an edge drag. Elsewhere, a press starts
        /// a whole-shape drag whose offset is applied once the drag returns.
        /// </summary>
        public void OnPolygonPathMouseMove(object sender, MouseEventArgs e)
        {
            ZoomState_t zoomState = GuiManager.Instance.GetStateManager().GetZoomState();
            if (IsThumbnailImage || !IsSelected || zoomState != ZoomState_t.StateNotZoomed)
            {
                m_polygonDrawingPath.Cursor = null;
                return;
            }

            System.Windows.Point currentMousePosition = e.GetPosition(m_drawingCanvas);
            int i = VisualAnalyticGeometry.GetIndexOfNearEdge(currentMousePosition, m_pointList);
            if (i >= 0)
            {
                switch (VisualAnalyticGeometry.GetInclination(m_pointList[i], NextPoint_(m_pointList, i)))
                {
                    case VisualAnalyticGeometry.Inclination.Vertical:
                        m_polygonDrawingPath.Cursor = GetCursor(ms_cursorSizeWE);
                        break;
                    case VisualAnalyticGeometry.Inclination.Horizontal:
                        m_polygonDrawingPath.Cursor = GetCursor(ms_cursorSizeNS);
                        break;
                    case VisualAnalyticGeometry.Inclination.Diagonal:
                        m_polygonDrawingPath.Cursor = GetCursor(ms_cursorSizeNWSE);
                        break;
                    default:
                        m_polygonDrawingPath.Cursor = GetCursor(ms_cursorSizeNESW);
                        break;
                }

                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    m_polygonDrawingPath.Cursor = null;
                    m_dragPrior = e.GetPosition(m_drawingCanvas);
                    m_dragIndex = i;
                    m_dragSegmentA = new VisualAnalyticGeometry.Segment(PreviousPoint_(m_pointList, i), m_pointList[i]);
                    m_dragSegmentParallel = new VisualAnalyticGeometry.Segment(m_pointList[i], NextPoint_(m_pointList, i));
                    // Segment B ends two points ahead; on a triangle this wraps back to the point
                    // just before i.
                    m_dragSegmentB = new VisualAnalyticGeometry.Segment(NextPoint_(m_pointList, i), m_pointList[(i + 2) % m_pointList.Count]);

                    DoDragDrop_(OnParallelDrag_);
                    if (IsRectangular)
                    {
                        Rerectangularize_();
                    }
                    IsDirty = true;
                    ClipRegionIfNeeded();
                    RenderAll_();

                    RaiseOnRegionChanged_(this);
                }
            }
            else
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    m_polygonDrawingPath.Cursor = ms_cursorHandGrab;
                    m_dragOrigin = m_dragPrior = currentMousePosition;
                    m_dragDelta = new System.Windows.Vector(0, 0);
                    DoDragDrop_(OnPolygonPathDrag_);
                    RenderAllWithDelta_();
                    RaiseOnRegionChanged_(this);
                }
                else
                {
                    m_polygonDrawingPath.Cursor = ms_cursorHandOpen;
                }
            }
        }

        /// <summary>
        /// Sets the complement to the full canvas rectangle minus this polygon, whatever the
        /// selection state. RenderPolygonPath_ only does this while selected.
        /// </summary>
        private void FillComplement_()
        {
            if (m_complementPath != null)
            {
                Geometry rectangularGeometry = new RectangleGeometry(new Rect(0, 0, m_drawingRect.Width, m_drawingRect.Height));
                Geometry polygonGeometry = VisualAnalyticGeometry.MakePolygonGeometry(m_pointList);
                CombinedGeometry complementGeometry = new CombinedGeometry(GeometryCombineMode.Union, rectangularGeometry, rectangularGeometry);
                complementGeometry = new CombinedGeometry(GeometryCombineMode.Exclude, complementGeometry, polygonGeometry);
                m_complementPath.Data = complementGeometry;
            }
        }

        /// <summary>
        /// Moves a whole edge: both of its endpoints are replaced by the projections of the mouse
        /// onto the neighbouring segments A and B. The change is applied only if the polygon
        /// neither crosses itself nor fails IsGeometryAcceptable_, and, for rectangles, stays at
        /// least 8 wide and tall.
        /// </summary>
        private void OnParallelDrag_(object sender, DragEventArgs e)
        {
            if (!IsSelected)
            {
                return;
            }

            System.Windows.Point currentMousePosition = e.GetPosition(m_drawingCanvas);
            if (Math.Abs(currentMousePosition.X - m_dragPrior.X) > 3 || Math.Abs(currentMousePosition.Y - m_dragPrior.Y) > 3)
            {
                // ignore tiny movements
                System.Windows.Point midPointA = m_dragSegmentA.Projection(m_dragSegmentParallel, currentMousePosition);
                System.Windows.Point midPointB = m_dragSegmentB.Projection(m_dragSegmentParallel, currentMousePosition);

                if (!VisualAnalyticGeometry.SelfCrossingIfTwoMoved(m_pointList, m_dragIndex, midPointA, midPointB))
                {
                    List<System.Windows.Point> attemptedPointList =
                        new List<System.Windows.Point>(m_pointList);
                    attemptedPointList[m_dragIndex] = midPointA;
                    attemptedPointList[NextIndex_(attemptedPointList, m_dragIndex)] = midPointB;
                    Geometry geometry = VisualAnalyticGeometry.MakePolygonGeometry(attemptedPointList);

                    if (IsGeometryAcceptable_(geometry))
                    {
                        m_dragPrior = currentMousePosition;
                        if (IsRectangular)
                        {
                            Rect bounds = geometry.Bounds;
                            if (bounds.Width < 8 || bounds.Height < 8)
                            {
                                return;
                            }
                        }
                        m_pointList[m_dragIndex] = midPointA;
                        m_pointList[NextIndex_(m_pointList, m_dragIndex)] = midPointB;

                        m_cornerList[m_dragIndex].Data = CreateCornerGeometry_(midPointA);
                        m_cornerList[NextIndex_(m_pointList, m_dragIndex)].Data = CreateCornerGeometry_(midPointB);

                        RenderPolygonPath_();
                        RenderHandles_();
                        IsDirty = true;
                    }
                }
            }
        }
        #endregion

        #region observer
        /// <summary>
        /// No duplicate check, so attaching the same observer twice means it is notified twice.
        /// </summary>
        public void Attach(IVisualRoiObserver observer)
        {
            m_observers.Add(observer);
        }

        /// <summary>
        /// Removes only the first matching entry.
        /// </summary>
        public void Detach(IVisualRoiObserver observer)
        {
            m_observers.Remove(observer);
        }

        /// <summary>
        /// Calls RoiPointsUpdated on each attached observer in the order they were attached.
        /// </summary>
        public void Notify()
        {
            foreach (IVisualRoiObserver observer in m_observers)
            {
                observer.RoiPointsUpdated();
            }
        }
        #endregion
    }
}
