namespace GuiClr.Containers
{
    /// <summary>
    /// An object of a tree that can be hidden, and says when that changes.
    /// </summary>
    public interface IVisibleObject
    {
        bool IsVisible { get; }
        event BoolHandler IsVisibleChanged;
    }

    /// <summary>
    /// An object of a tree that keeps its own expanded state.
    /// </summary>
    public interface IExpandable
    {
        bool IsExpanded { get; set; }
    }

    /// <summary>
    /// An object that acts when another object is dragged onto it.
    /// </summary>
    public interface IDragActionObject
    {
        void DragAction(object obj);
    }

    /// <summary>
    /// An object that shows its own cursor while it is dragged.
    /// </summary>
    public interface IDragActionObjectCustomCursor
    {
        System.Windows.Input.Cursor DraggingCursor { get; }
    }
}
