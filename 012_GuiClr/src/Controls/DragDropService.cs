/*
 * Passes a drag request straight to WPF's DragDrop.DoDragDrop, which blocks until the drop ends,
 * and returns the effect that was chosen.
 */
using System.Windows;
using GuiClr.Utils;


namespace GuiClr.Controls
{
    public class DragDropService : IDragDropService
    {
        public DragDropEffects DoDragDrop(
            DependencyObject dragSource,
            object data,
            DragDropEffects allowedEffects) =>
            System.Windows.DragDrop.DoDragDrop(dragSource, data, allowedEffects);
    }
}
