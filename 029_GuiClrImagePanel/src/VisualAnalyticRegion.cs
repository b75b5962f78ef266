using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace GuiClr.ImagePanel
{
    using Geometry = System.Windows.Media.Geometry;

    /// <summary>
    /// A region drawn on a drawing canvas over the video (a ROI polygon or a beam): its corners in
    /// canvas coordinates, the path that draws and hit-tests it, its corner handles and their
    /// dragging, and the model region (in sensor coordinates) it edits.
    /// </summary>
    public abstract class VisualAnalyticRegion : GuiClr.ProxyBase
    {
        public delegate void OnSelectedHandler(VisualAnalyticRegion region);

        public delegate void OnRegionChangedHandler(VisualAnalyticRegion region);

        protected Canvas m_drawingCanvas;
        protected Rect m_sensorResolution;
        protected Size m_displayResolution;
        protected List<Point> m_pointList = new List<Point>();
        protected List<Path> m_cornerList = new List<Path>();
        protected Path m_polygonDrawingPath = new Path();
        protected Geometry m_boundingGeometry;
        protected AnalyticRegion m_analyticRegion;
        protected Visibility m_visibility = Visibility.Collapsed;
        protected string m_name;
        protected bool m_isThumbnailImage;
        protected int m_dragIndex = -1;
        protected Point m_dragOrigin;
        protected Point m_dragPrior;
        protected Vector m_dragDelta;
        private bool m_bIsDirty;
        private Rotation m_imageRotation;

        protected static readonly Cursor ms_cursorArrow = Cursors.Arrow;
        protected static readonly Cursor ms_cursorHandOpen = Cursors.Hand;
        protected static readonly Cursor ms_cursorHandGrab = Cursors.SizeAll;
        protected static readonly Cursor ms_cursorSizeAll = Cursors.SizeAll;
        protected static readonly Cursor ms_cursorSizeNS = Cursors.SizeNS;
        protected static readonly Cursor ms_cursorSizeWE = Cursors.SizeWE;
        protected static readonly Cursor ms_cursorSizeNWSE = Cursors.SizeNWSE;
        protected static readonly Cursor ms_cursorSizeNESW = Cursors.SizeNESW;

        /// <summary>
        /// Raised when the region is selected.
        /// </summary>
        public event OnSelectedHandler OnSelected;

        /// <summary>
        /// Raised when the region's shape or settings change.
        /// </summary>
        public event OnRegionChangedHandler OnRegionChanged;

        public virtual string Name
        {
            get { return m_name; }
            set { m_name = value; RaisePropertyChanged_(nameof(Name)); }
        }

        public virtual Visibility Visibility
        {
            get { return m_visibility; }
            set { m_visibility = value; }
        }

        public virtual bool IsDirty
        {
            get { return m_bIsDirty; }
            set { m_bIsDirty = value; RaisePropertyChanged_(nameof(IsDirty)); }
        }

        public virtual bool IsThumbnailImage
        {
            get { return m_isThumbnailImage; }
            set { m_isThumbnailImage = value; }
        }

        public virtual Rotation ImageRotation
        {
            get { return m_imageRotation; }
            set { m_imageRotation = value; }
        }

        public virtual bool ShowDirectionOfTravelArrows { get; set; }

        /// <summary>
        /// The model region this visual edits.
        /// </summary>
        public AnalyticRegion AnalyticRegion
        {
            get { return m_analyticRegion; }
            set { m_analyticRegion = value; }
        }

        /// <summary>
        /// The corners in canvas coordinates.
        /// </summary>
        public List<Point> Points => m_pointList;

        /// <summary>
        /// The region's outline in canvas coordinates.
        /// </summary>
        public Geometry Geometry => VisualAnalyticGeometry.MakePolygonGeometry(m_pointList);

        /// <summary>
        /// The region's outline in sensor coordinates.
        /// </summary>
        public virtual Geometry SensorSpaceGeometry
        {
            get
            {
                Geometry geometry = Geometry.Clone();
                geometry.Transform = GetToSensorSpaceTransform_();
                return geometry;
            }
        }

        /// <summary>
        /// Removes the region's path and corner handles from the canvas.
        /// </summary>
        public virtual void Close()
        {
            ClearCorners_();
            m_drawingCanvas?.Children.Remove(m_polygonDrawingPath);
        }

        protected abstract void RenderAll_();

        protected virtual void RaiseOnRegionChanged_(VisualAnalyticRegion region)
        {
            OnRegionChanged?.Invoke(region);
        }

        protected void RaiseOnSelected_()
        {
            OnSelected?.Invoke(this);
        }

        /// <summary>
        /// The area the region must stay in: the given bounds, else the whole canvas.
        /// </summary>
        protected virtual Geometry GetBoundingGeometry_()
        {
            return m_boundingGeometry ?? new RectangleGeometry(new Rect(0, 0, m_drawingCanvas.Width, m_drawingCanvas.Height));
        }

        protected virtual Geometry CreateCornerGeometry_(Point point)
        {
            return VisualAnalyticGeometry.MakeRectangleGeometry(point, 8, 8);
        }

        /// <summary>
        /// A corner handle at the point, tagged with its index, dragged through the handler.
        /// </summary>
        protected virtual Path CreateCorner_(int index, Point point, MouseEventHandler handler, MouseButtonEventHandler clickHandler = null)
        {
            var corner = new Path
            {
                Data = CreateCornerGeometry_(point),
                Tag = index,
                Cursor = ms_cursorSizeAll,
                Fill = Brushes.White,
                Stroke = Brushes.Black,
                StrokeThickness = 1
            };
            corner.MouseMove += handler;
            if (clickHandler != null)
                corner.MouseLeftButtonDown += clickHandler;
            m_cornerList.Add(corner);
            return corner;
        }

        protected virtual void RenderCorners_(MouseEventHandler handler, MouseButtonEventHandler clickHandler = null)
        {
            if (IsThumbnailImage)
                return;
            ClearCorners_();
            foreach (Point point in m_pointList)
                m_drawingCanvas.Children.Add(CreateCorner_(m_cornerList.Count, point, handler, clickHandler));
        }

        protected void ClearCorners_()
        {
            foreach (Path corner in m_cornerList)
                m_drawingCanvas?.Children.Remove(corner);
            m_cornerList.Clear();
        }

        /// <summary>
        /// The index of the corner handle the event came from; -1 for anything else.
        /// </summary>
        protected static int DragIndexFromTag_(object sender)
        {
            return (sender as FrameworkElement)?.Tag is int index ? index : -1;
        }

        /// <summary>
        /// Runs a drag over the canvas until the button is released: each move over the canvas
        /// goes to the handler.
        /// </summary>
        protected void DoDragDrop_(DragEventHandler handler)
        {
            bool allowDrop = m_drawingCanvas.AllowDrop;
            m_drawingCanvas.AllowDrop = true;
            m_drawingCanvas.DragOver += handler;
            try
            {
                DragDrop.DoDragDrop(m_drawingCanvas, this, DragDropEffects.Move);
            }
            finally
            {
                m_drawingCanvas.DragOver -= handler;
                m_drawingCanvas.AllowDrop = allowDrop;
            }
        }

        /// <summary>
        /// Draws the region again.
        /// </summary>
        public void Render()
        {
            RenderAll_();
        }

        /// <summary>
        /// The four corners of the rectangle, clockwise from the top left.
        /// </summary>
        protected static List<Point> MakeRectangularPolygon_(Rect rect)
        {
            return new List<Point> { rect.TopLeft, rect.TopRight, rect.BottomRight, rect.BottomLeft };
        }

        /// <summary>
        /// The corners of the area margin in from each side of a width x height area.
        /// </summary>
        protected static List<Point> MakeRectangularPolygonWithMargin_(double width, double height, double margin)
        {
            return MakeRectangularPolygon_(new Rect(margin, margin, System.Math.Max(0, width - 2 * margin), System.Math.Max(0, height - 2 * margin)));
        }

        /// <summary>
        /// From canvas to sensor coordinates: the canvas spans the sensor's resolution.
        /// </summary>
        protected Transform GetToSensorSpaceTransform_()
        {
            double scaleX = m_drawingCanvas.Width > 0 ? m_sensorResolution.Width / m_drawingCanvas.Width : 1;
            double scaleY = m_drawingCanvas.Height > 0 ? m_sensorResolution.Height / m_drawingCanvas.Height : 1;
            return new ScaleTransform(scaleX, scaleY);
        }

        protected static IEnumerable<Point> Transform_(IEnumerable<Point> points, Transform transform)
        {
            return points.Select(transform.Transform);
        }

        /// <summary>
        /// Keeps the corners (in sensor coordinates) inside the sensor.
        /// </summary>
        protected void LimitPointsToCameraSize_()
        {
            for (int i = 0; i < m_pointList.Count; ++i)
                m_pointList[i] = new Point(
                    System.Math.Max(0, System.Math.Min(m_sensorResolution.Width, m_pointList[i].X)),
                    System.Math.Max(0, System.Math.Min(m_sensorResolution.Height, m_pointList[i].Y)));
        }

        /// <summary>
        /// Turns the corners from sensor into canvas coordinates.
        /// </summary>
        protected void ConvertPointsFromCameraToDrawingCoordinates_()
        {
            Transform toCanvas = GetToSensorSpaceTransform_().Inverse as Transform ?? Transform.Identity;
            m_pointList = Transform_(m_pointList, toCanvas).ToList();
        }

        /// <summary>
        /// A beam's default line, in sensor coordinates: across the middle third of the image.
        /// </summary>
        protected static List<Point> GetDefaultLineInCameraCoordinates(double width, double height)
        {
            return new List<Point> { new Point(width / 3, height / 2), new Point(2 * width / 3, height / 2) };
        }

        /// <summary>
        /// Moves a corner handle's centre in so that a handle of the given half size stays on the
        /// canvas.
        /// </summary>
        protected Point MoveAwayFromBorder_(Point point, double halfWidth, double halfHeight)
        {
            double x = System.Math.Max(halfWidth, System.Math.Min(m_drawingCanvas.Width - halfWidth, point.X));
            double y = System.Math.Max(halfHeight, System.Math.Min(m_drawingCanvas.Height - halfHeight, point.Y));
            return new Point(x, y);
        }

        protected static Cursor GetCursor(Cursor cursor)
        {
            return cursor;
        }

        public void SetDisplayResolution(Size displayResolution)
        {
            m_displayResolution = displayResolution;
        }
    }
}
