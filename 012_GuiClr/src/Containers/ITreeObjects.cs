using System.Collections;
using System.Windows;
using GuiClr.Behaviours;

namespace GuiClr.Containers
{
    /// <summary>
    /// A tree row that asks for padding above and below it (and below its children).
    /// </summary>
    public interface IObjectRowTraits
    {
        Thickness Padding { get; }
        Thickness PaddingWithChildren { get; }
    }

    /// <summary>
    /// A tree object that shows a busy state while it works, and says when editing ends.
    /// </summary>
    public interface IIsWorkingObject
    {
        bool IsWorking { get; }
        bool IsAsyncLoading { get; }
        event BoolHandler IsWorkingChanged;
        event VoidHandler FinishedEditing;
    }

    /// <summary>
    /// A tree object that may refuse selection.
    /// </summary>
    public interface ISelectable
    {
        bool IsSelectable { get; }
    }

    /// <summary>
    /// A tree object whose children the tree lists.
    /// </summary>
    public interface IEnumerableParent
    {
        IEnumerable Children { get; }
    }

    /// <summary>
    /// A tree object that accepts drops.
    /// </summary>
    public interface IDropTargetObject
    {
        bool IsDragValid(DropArgs dropArgs);
        void DragDrop(DropArgs dropArgs);
    }

    /// <summary>
    /// A tree leaf that acts when clicked.
    /// </summary>
    public interface IActionObject
    {
        void TakeAction();
    }

    /// <summary>
    /// A tree object the user may remove.
    /// </summary>
    public interface IUserRemovable
    {
        bool IsUserRemovable { get; }
    }

    /// <summary>
    /// A tree object that may refuse to be dragged.
    /// </summary>
    public interface IDraggable
    {
        bool IsDraggable { get; }
    }
}
