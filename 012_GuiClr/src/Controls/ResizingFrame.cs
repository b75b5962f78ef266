/*
 * Draws a movable, resizable frame over a content element and lets the user edit a rectangle kept
 * in unit coordinates, 0 to 1 on each axis, as the clipping in the mouse handlers enforces. Two
 * rectangles are held. Roi is the committed value that places the content, and TrackingRoi is the
 * live value that places the green outline. Hovering picks the frame part under the pointer and
 * sets the cursor; a left press starts a drag of that part, moves change only TrackingRoi, and
 * release copies TrackingRoi into Roi.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;

using GuiClr.Res;
using GuiClr.Utils;

namespace GuiClr.Controls
{
    /// <summary>
    /// Lets XAML put a child directly between the tags; it goes through the Content setter, which
    /// keeps the logical tree and the presenter in step.
    /// </summary>
    [ContentProperty("Content")]
    public class ResizingFrame : FrameworkElement
    {
        /// <summary>
        /// Committed region, defaulting to the whole area (0,0,1,1). It binds two-way by default,
        /// so the commit at mouse release reaches a bound source, and its change callback keeps
        /// TrackingRoi in step.
        /// </summary>
        public static readonly DependencyProperty RoiProperty =
            DependencyProperty.Register("Roi", typeof(Rect), typeof(ResizingFrame), 
                new FrameworkPropertyMetadata
                    (new Rect(0, 0, 1, 1), 
                    FrameworkPropertyMetadataOptions.AffectsArrange |
                        FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    new PropertyChangedCallback(OnRoiChanged_)));

        /// <summary>
        /// Live region drawn by the outline; the mouse handlers write it with SetCurrentValue, so a
        /// binding on it is kept. Outside a drag it equals Roi.
        /// </summary>
        public static readonly DependencyProperty TrackingRoiProperty =
            DependencyProperty.Register("TrackingRoi", typeof(Rect), typeof(
                ResizingFrame),
                new FrameworkPropertyMetadata(new Rect(0, 0, 1, 1),
                    FrameworkPropertyMetadataOptions.AffectsArrange |
                        FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// None means outside the committed rectangle, the eight border parts lie within k_edgeSize
        /// of an edge, and Center is the interior, which moves the whole rectangle.
        /// </summary>
        private enum FramePart
        {
            None,
            TopLeft, Top, TopRight, Right, BottomRight, Bottom, BottomLeft, Left,
            Center
        }

        private Rectangle m_frame = new Rectangle();
        private ContentPresenter m_contentPresenter = new ContentPresenter();

        /// <summary>
        /// m_mouseEdge is the part under the pointer while hovering. m_dragEdge is the part grabbed
        /// by the last left press and is None when no drag runs. m_mouseDownOffset is the press
        /// point minus the Roi origin, in unit coordinates.
        /// </summary>
        private FramePart m_mouseEdge;
        private FramePart m_dragEdge;
        private Size m_mouseDownOffset;

        private object m_content;
        private VisualCollection m_visuals;

        /// <summary>
        /// Thickness of the border band, in the same units as GetPosition, so it stays fixed
        /// whatever the region's size.
        /// </summary>
        private const int k_edgeSize = 10;

        public ResizingFrame()
        {
            // The presenter is added first, so the outline draws on top of the content;
            // VisualChildrenCount and GetVisualChild read this collection.
            m_visuals = new VisualCollection(this);
            m_frame.Stroke = Brushes.LawnGreen;
            m_frame.StrokeThickness = 3;
            m_frame.IsHitTestVisible = false;
            m_contentPresenter.IsHitTestVisible = false;
            m_visuals.Add(m_contentPresenter);
            m_visuals.Add(m_frame);
        }


        public Rect Roi
        {
            get { return (Rect)GetValue(RoiProperty); }
            set { SetValue(RoiProperty, value); }
        }

        /// <summary>
        /// Runs on every Roi change and copies the new value into TrackingRoi, so a Roi set from
        /// code or a binding also moves the outline.
        /// </summary>
        static private void OnRoiChanged_(DependencyObject obj, 
            DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is ResizingFrame) || !(e.NewValue is Rect))
            {
                return;
            }
            
            ((ResizingFrame)obj).SetCurrentValue(TrackingRoiProperty,
                (Rect)e.NewValue);
        }

        public Rect TrackingRoi
        {
            get { return (Rect)GetValue(TrackingRoiProperty); }
            set { SetValue(TrackingRoiProperty, value); }
        }

        public Object Content
        {
            get
            {
                return m_content;
            }

            set
            {
                // Setting the same object again returns early, so it is never added twice as a
                // logical child; the old child is detached first because an element can have only
                // one logical parent.
                if (m_content == value)
                {
                    return;
                }

                if (m_content != null)
                {
                    RemoveLogicalChild(m_content);
                }

                m_content = value;

                if (m_content != null)
                {
                    AddLogicalChild(m_content);
                }

                m_contentPresenter.Content = m_content;
                InvalidateMeasure();
            }
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            // Takes all finite space offered and reports zero when a dimension is unbounded.
            if (double.IsInfinity(availableSize.Width) ||
                double.IsInfinity(availableSize.Height))
            {
                return new Size(0, 0);
            }

            return availableSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            // Content follows the committed Roi and the outline follows TrackingRoi, each passed
            // through GeometryOps.Denormalize with the arranged size. During a drag the outline
            // moves while the content stays put until release.
            m_contentPresenter.Arrange(GeometryOps.Denormalize(Roi, 
                arrangeBounds));
            m_frame.Arrange(GeometryOps.Denormalize(TrackingRoi, arrangeBounds));
            return arrangeBounds;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point mouse = e.GetPosition(this);
            Point normMouse = GeometryOps.Normalize(mouse, RenderSize);
            Rect roi = TrackingRoi;

            // Clipping to 0..1 keeps the region inside the control when a captured drag goes past
            // the border.
            normMouse.X = NumericOps.ClipToUnit(normMouse.X);
            normMouse.Y = NumericOps.ClipToUnit(normMouse.Y);

            // return early if we aren't dragging
            if (m_dragEdge == FramePart.None)
            {
                // GetEdge_ takes the raw pointer because it compares against a rectangle in
                // element coordinates; the cursor is reset only when the part changes.
                FramePart edge = GetEdge_(mouse);
                if (edge != m_mouseEdge)
                {
                    m_mouseEdge = edge;
                    UpdateCursor_();
                }

                return;
            }

            // Each edge is clamped against the opposite one, so the rectangle can reach zero size
            // but never turns inside out: with Right at 0.6, dragging Left to 0.8 sets Left to
            // 0.6. Corner parts pass two of these four tests.
            if (m_dragEdge == FramePart.Left || m_dragEdge == FramePart.TopLeft
                || m_dragEdge == FramePart.BottomLeft)
            {
                roi = GeometryOps.SetLeft(roi, Math.Min(normMouse.X, roi.Right));
            }

            if (m_dragEdge == FramePart.Top || m_dragEdge == FramePart.TopLeft
                || m_dragEdge == FramePart.TopRight)
            {
                roi = GeometryOps.SetTop(roi, Math.Min(normMouse.Y, roi.Bottom));
            }

            if (m_dragEdge == FramePart.Right || m_dragEdge == FramePart.TopRight
                || m_dragEdge == FramePart.BottomRight)
            {
                roi = GeometryOps.SetRight(roi, Math.Max(normMouse.X, roi.Left));
            }

            if (m_dragEdge == FramePart.Bottom || m_dragEdge == FramePart.BottomLeft
                || m_dragEdge == FramePart.BottomRight)
            {
                roi = GeometryOps.SetBottom(roi, Math.Max(normMouse.Y, roi.Top));
            }

            // Keeps the size and moves the origin to pointer minus press offset, clipped to stay
            // in the unit square: width 0.4, offset 0.1, pointer 0.9 gives 0.8, clipped to 1 - 0.4
            // = 0.6.
            if (m_dragEdge == FramePart.Center)
            {
                roi.X = NumericOps.Clip(normMouse.X - m_mouseDownOffset.Width, 0,
                    1 - roi.Width);
                roi.Y = NumericOps.Clip(normMouse.Y - m_mouseDownOffset.Height, 0,
                    1 - roi.Height);
            }

            SetCurrentValue(TrackingRoiProperty, roi);
        }

        private FramePart GetEdge_(Point point)
        {
            // Uses the committed Roi, which equals TrackingRoi outside a drag, scaled to the
            // current render size.
            Rect r = GeometryOps.Denormalize(Roi, RenderSize);

            if (!r.Contains(point))
            {
                return FramePart.None;
            }

            // Under 20 across a point can be in both bands; top is tested before bottom and left
            // before right, so those win. With r spanning x 100..300, x 105 sets left.
            bool left = point.X < r.Left + k_edgeSize;
            bool top = point.Y < r.Top + k_edgeSize;
            bool right = point.X > r.Right - k_edgeSize;
            bool bottom = point.Y > r.Bottom - k_edgeSize;

            if (top)
            {
                if (left)
                {
                    return FramePart.TopLeft;
                }
                else if (right)
                {
                    return FramePart.TopRight;
                }
                else
                {
                    return FramePart.Top;
                }
            }
            else if (bottom)
            {
                if (left)
                {
                    return FramePart.BottomLeft;
                }
                else if (right)
                {
                    return FramePart.BottomRight;
                }
                else
                {
                    return FramePart.Bottom;
                }
            }
            else
            {
                if (left)
                {
                    return FramePart.Left;
                }
                else if (right)
                {
                    return FramePart.Right;
                }
                else
                {
                    return FramePart.Center;
                }
            }
        }

        private void UpdateCursor_()
        {
            // A center drag shows the grip cursor. Other drags keep the grabbed part's resize
            // cursor, since m_mouseEdge is not updated while dragging. None clears the local
            // Cursor.
            if (m_dragEdge == FramePart.Center)
            {
                Cursor = ResourceCache.GetCursor(GuiClr.Res.Cursors.HandGrip);
                return;
            }

            switch(m_mouseEdge)
            {
                case FramePart.Top:
                case FramePart.Bottom:
                    Cursor = System.Windows.Input.Cursors.SizeNS;
                    break;

                case FramePart.Right:
                case FramePart.Left:
                    Cursor = System.Windows.Input.Cursors.SizeWE;
                    break;

                case FramePart.TopLeft:
                case FramePart.BottomRight:
                    Cursor = System.Windows.Input.Cursors.SizeNWSE;
                    break;

                case FramePart.TopRight:
                case FramePart.BottomLeft:
                    Cursor = System.Windows.Input.Cursors.SizeNESW;
                    break;

                case FramePart.Center:
                    Cursor = ResourceCache.GetCursor(GuiClr.Res.Cursors.Hand);
                    break;

                default:
                    Cursor = null;
                    break;
            }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // A press outside the region takes no capture, so later moves stay in hover mode.
            if (m_mouseEdge == FramePart.None)
            {
                return;
            }
            m_dragEdge = m_mouseEdge;
            Point mouse = e.GetPosition(this);
            Point normMouse = GeometryOps.Normalize(mouse, RenderSize);
            Rect roi = Roi;
            m_mouseDownOffset = new Size(normMouse.X - roi.X, normMouse.Y - roi.Y);
            UpdateCursor_();
            // Capture keeps move and release events arriving when the pointer leaves the control
            // mid-drag.
            CaptureMouse();
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (m_dragEdge == FramePart.None)
            {
                return;
            }
            // The drag state is cleared before UpdateCursor_ so the grip gives way to the hover
            // cursor, and Roi is committed last; its callback then copies the same value back into
            // TrackingRoi.
            m_dragEdge = FramePart.None;
            ReleaseMouseCapture();
            UpdateCursor_();
            SetCurrentValue(RoiProperty, TrackingRoi);
        }

        protected override System.Windows.Media.HitTestResult HitTestCore(
            System.Windows.Media.PointHitTestParameters hitTestParameters)
        {
            // Reports a hit at any tested point, so this element takes mouse input over its whole
            // area although it draws no background and its children are not hit-test visible.
            return new PointHitTestResult(this, hitTestParameters.HitPoint);
        }

        protected override int VisualChildrenCount
        {
            get { return m_visuals.Count; }
        }

        protected override System.Windows.Media.Visual 
            GetVisualChild(int index)
        {
            return m_visuals[index];
        }

        protected override IEnumerator LogicalChildren
        {
            get 
            {
                if (m_content != null)
                {
                    // The content, if set, is the only logical child.
                    return new Object[1] { m_content }.GetEnumerator();
                }
                return null;
            }
        }
    }
}
