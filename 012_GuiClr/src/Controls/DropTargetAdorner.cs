/*
 * Draws a rectangle over an adorned element to mark a drop target, using a brush and pen looked up
 * as resources. Setting Bounds limits the rectangle to that area, and an empty Bounds covers the
 * whole render area.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace GuiClr.Controls
{
    public class DropTargetAdorner : Adorner
    {
        /// <summary>
        /// AffectsRender makes any change to Bounds redraw the adorner, and the Rect.Empty default
        /// stands for the full area.
        /// </summary>
        public static readonly DependencyProperty BoundsProperty
            = DependencyProperty.Register("Bounds", typeof(Rect), typeof(DropTargetAdorner),
                                          new FrameworkPropertyMetadata(Rect.Empty,
                                                                        FrameworkPropertyMetadataOptions.AffectsRender));
        private readonly Brush m_brush;
        private readonly Pen m_pen;

        public DropTargetAdorner( UIElement adornee )
            : base(adornee)
        {
            // TryFindResource returns null for a missing key, and a null brush draws no fill while
            // a null pen draws no outline.
            m_brush = (Brush) TryFindResource("DropTargetBrush");
            m_pen = (Pen) TryFindResource("DropTargetPen");
            // Mouse input passes through to the elements underneath.
            IsHitTestVisible = false;
        }

        protected override void OnRender( DrawingContext drawingContext )
        {
            var finalBounds = Bounds;
            if (finalBounds.IsEmpty)
            {
                finalBounds = new Rect(x: 0, y: 0, width: RenderSize.Width, height: RenderSize.Height);
            }

            drawingContext.DrawRectangle(brush: m_brush, pen: m_pen, rectangle: finalBounds);
        }

        public Rect Bounds
        {
            get { return (Rect) GetValue(BoundsProperty); }
            set { SetValue(BoundsProperty, value); }
        }
    }
}
