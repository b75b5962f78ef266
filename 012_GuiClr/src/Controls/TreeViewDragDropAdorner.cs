/*
 * Draws the insertion line for a tree view drag-and-drop: a 2-pixel line along the top or bottom
 * edge of the adorned item, with a small filled triangle at each end. The start of the line is
 * pushed right by the indent level and the horizontal offset, and its end is set by a maximum
 * width plus the scroll offset, which are fixed at construction. The offset and brush setters
 * invalidate the visual, so OnRender redraws with the new values.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace GuiClr.Controls
{
    public class TreeViewDragDropAdorner : System.Windows.Documents.Adorner
    {
        /// <summary>
        /// Full height of each end triangle, whose points lie half of it, 2.5, from the line.
        /// </summary>
        private static readonly Double mk_adornerTipHeight = 5.0;
        private Double m_indentLevel;
        /// <summary>
        /// FindResource throws if the key is missing, and the cast needs a SolidColorBrush, so the
        /// application resources must define this key before any adorner is created.
        /// </summary>
        private Brush m_colorBrush = (SolidColorBrush) Application.Current.FindResource("TreeView_DragDropPreviewLine_Normal_Foreground");
        private Pen m_pen;
        private Boolean m_bDrawAbove = true;
        private Double m_horizontalOffset;
        private Double m_indentationOffset = 20.0;
        /// <summary>
        /// NaN means no width was given, and OnRender then takes the adorned element's desired
        /// width and keeps it.
        /// </summary>
        private Double m_maxWidth = Double.NaN;
        private readonly Double m_scrolloffset;

        public TreeViewDragDropAdorner(UIElement adornedElement, Boolean bAbove)
            : base(adornedElement)
        {
            // Freeze is tried only when CanFreeze allows it, because freezing otherwise throws.
            if (m_colorBrush.CanFreeze)
            {
                m_colorBrush.Freeze();
            }

            m_pen = new Pen(brush: m_colorBrush, thickness: 2.0);
            m_bDrawAbove = bAbove;
            IsHitTestVisible = false;
            AllowDrop = false;
        }


        /// <summary>
        /// The shorter constructor leaves the indent and scroll offset at zero and the width unset.
        /// </summary>
        public TreeViewDragDropAdorner(UIElement adornedElement, Boolean bAbove,
            Int32 indentLevel, Double scrolloffset, Double maxWidth)
            : this(adornedElement, bAbove)
        {
            m_indentLevel = indentLevel;
            m_maxWidth = maxWidth;
            m_scrolloffset = scrolloffset;
        }


        public Double HorizontalOffset
        {
            get { return m_horizontalOffset; }
            set
            {
                m_horizontalOffset = value;
                InvalidateVisual();
            }
        }


        public Double IndentationOffset
        {
            get { return m_indentationOffset; }
            set
            {
                m_indentationOffset = value;
                InvalidateVisual();
            }
        }


        public Brush DrawingBrush
        {
            get { return m_colorBrush; }
            set
            {
                m_colorBrush = value;
                // The old pen holds the old brush, so it is rebuilt with the new one.
                m_pen = new Pen(m_colorBrush, thickness: 2.0);
                InvalidateVisual();
            }
        }


        protected override void OnRender( DrawingContext drawingContext )
        {
            if (AdornedElement is null)
            {
                return;
            }

            if (Double.IsNaN(d: m_maxWidth))
            {
                // Stored in the field, so later changes to the element's width are not picked up.
                m_maxWidth = AdornedElement.DesiredSize.Width;
            }

            var rect = new Rect( AdornedElement.DesiredSize );
            Point startPoint, endPoint;
            if (m_bDrawAbove)
            {
                startPoint = rect.TopLeft;
                endPoint = rect.TopLeft;
                endPoint.X += m_maxWidth + m_scrolloffset;
            }
            else
            {
                startPoint = rect.BottomLeft;
                endPoint = rect.BottomLeft;
                endPoint.X += m_maxWidth + m_scrolloffset;
            }

            // Each offset is floored at the scroll offset. Example: indent 2, indentation 20,
            // horizontal offset 0, scroll 0 and width 200 give a line from x 40 to x 200; with
            // scroll 50 it runs from 100 to 250.
            startPoint.X += Math.Max( m_indentLevel * m_indentationOffset, m_scrolloffset );
            startPoint.X += Math.Max( m_horizontalOffset, m_scrolloffset );
            drawingContext.DrawLine(pen: m_pen, point0: startPoint, point1: endPoint);

            var offset = mk_adornerTipHeight / 2.0;
            var startGeometry = new StreamGeometry();
            using (var ctx = startGeometry.Open())
            {
                // The start tip is a closed triangle pointing right, reaching half the tip height
                // above and below the line, and the end tip mirrors it pointing left.
                ctx.BeginFigure( new Point( x: startPoint.X, y: startPoint.Y - offset ), isFilled: true, isClosed: true );
                var points = new PointCollection {
                    new Point( x: startPoint.X + offset, y: startPoint.Y ), new Point( x: startPoint.X, y: startPoint.Y + offset )
                };
                ctx.PolyLineTo(points: points, isStroked: true, isSmoothJoin: true);
            }

            drawingContext.DrawGeometry(brush: m_colorBrush, pen: m_pen, geometry: startGeometry);
            var endGeometry = new StreamGeometry();
            using (var ctx1 = endGeometry.Open())
            {
                ctx1.BeginFigure( new Point( x: endPoint.X, y: endPoint.Y - offset ), isFilled: true, isClosed: true );
                var points1 = new PointCollection {
                    new Point( x: endPoint.X - offset, y: endPoint.Y ), new Point( x: endPoint.X, y: endPoint.Y + offset )
                };
                ctx1.PolyLineTo(points: points1, isStroked: true, isSmoothJoin: true);
            }

            drawingContext.DrawGeometry(brush: m_colorBrush, pen: m_pen, geometry: endGeometry);
        }
    }
}
