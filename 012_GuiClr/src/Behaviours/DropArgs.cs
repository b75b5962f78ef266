using System.Windows;

namespace GuiClr.Behaviours
{
    /// <summary>
    /// What a drop target's command gets: the element dropped on, the dragged data, the effect
    /// the drop would have and the drop point relative to the element.
    /// </summary>
    public class DropArgs
    {
        public DropArgs(UIElement dropElement, IDataObject dragData, DragDropEffects intendedOperation, Point droppedPoint)
        {
            DropElement = dropElement;
            DragData = dragData;
            IntendedOperation = intendedOperation;
            DroppedPointRelativeToDropElement = droppedPoint;
        }

        public UIElement DropElement { get; }
        public IDataObject DragData { get; }
        public DragDropEffects IntendedOperation { get; }
        public Point DroppedPointRelativeToDropElement { get; }
    }
}
