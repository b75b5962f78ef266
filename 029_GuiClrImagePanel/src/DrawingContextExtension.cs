/*
 * Adds a DrawingContext helper that paints a BoundingBox visual stretched into a given rectangle.
 */
using System.Windows;
using System.Windows.Media;

namespace GuiClr.ImagePanel
{
    public static class DrawingContextExtension
    {
        public static void DrawBoundingBox(this DrawingContext dc, Rect rect)
        {
            // The BoundingBox is sized to the target rect, and Stretch.Fill scales the brush to
            // fill that rect exactly.
            var vBrush = new VisualBrush(new BoundingBox() { Size = rect.Size });
            vBrush.Stretch = Stretch.Fill;

            dc.DrawRectangle(vBrush, null, rect);
        }
    }
}
