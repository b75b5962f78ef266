namespace GuiClr.Containers
{
    /// <summary>
    /// A drop target that takes dragged items (the export queue takes clips and exports).
    /// </summary>
    public interface IDragDropContainer
    {
        bool CanDrop(object draggedItem);
        /// <summary>
        /// shouldAbortDragAndDrop tells the caller to stop the whole drop, not only to skip this
        /// item.
        /// </summary>
        bool TryAddFromDragAndDrop(object item, out bool shouldAbortDragAndDrop);
    }

    /// <summary>
    /// A drop target whose items are ordered, so a drop lands at a place (a multi-clip export's
    /// clips).
    /// </summary>
    public interface IDragDropContainerIndexed : IDragDropContainer
    {
        bool TryAddFromDragAndDropAtIndex(object item, out bool shouldAbortDragAndDrop, int index);
    }
}
