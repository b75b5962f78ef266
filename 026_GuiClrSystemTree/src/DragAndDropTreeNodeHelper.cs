/*
 * Creates WPF cursors from vector drawings, and starts drag-and-drop of map-draggable items from
 * the element that raised a mouse event, carrying the item in a serializable data object.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GuiClr.SystemTree.GeoReferencedTree;
using GuiClr.Utils;

namespace GuiClr.SystemTree
{
    // implements IDragAndDropTreeNodeHelper
    public class DragAndDropTreeNodeHelper : IDragAndDropTreeNodeHelper
    {
        //
        // methods

        // create a cursor
        public Cursor CreateCursor(DrawingGroup vectorImage, int hotspotX, int hotspotY, int cusorWidth, int cursorHeight)
        {
            // The DrawingGroup is wrapped in a DrawingImage so CursorOps gets an image source; the
            // hotspot and size pass through unchanged.
            return CursorOps.CreateCursor(new DrawingImage(vectorImage), hotspotX, hotspotY, cusorWidth, cursorHeight);
        }
        // start DragDrop operation
        public DragDropEffects DoDragDrop(MouseEventArgs mouseEventArgs, IMapDraggableItem data, DragDropEffects allowedEffects)
        {
            DependencyObject target = mouseEventArgs.Source as DependencyObject;
            // Only a DependencyObject can be a drag source, so any other event source starts no
            // drag.
            if (target == null)
            {
                return DragDropEffects.None;
            }

            // A drop target must ask for DataFormats.Serializable to read the item back.
            var userData = new DataObject(DataFormats.Serializable, data);
            return DragDrop.DoDragDrop(target, userData, allowedEffects );
        }
    }
}
