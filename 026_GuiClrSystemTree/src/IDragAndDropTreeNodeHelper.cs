/*
 * Contract for tree drag and drop: building a cursor from a vector drawing with a hotspot and
 * size, and starting a drag of a map-draggable item.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.SystemTree.GeoReferencedTree;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace GuiClr.SystemTree
{
    public interface IDragAndDropTreeNodeHelper
    {
        System.Windows.Input.Cursor CreateCursor(System.Windows.Media.DrawingGroup vectorImage, int hotspotX, int hotspotY, int cusorWidth, int cursorHeight);

        DragDropEffects DoDragDrop(MouseEventArgs dragSource, IMapDraggableItem data, DragDropEffects allowedEffects);
    }
}
