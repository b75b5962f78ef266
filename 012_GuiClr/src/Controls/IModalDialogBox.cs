using System.Windows.Input;

namespace GuiClr.Controls
{
    /// <summary>
    /// A view model shown in a DialogManager message box that runs its own OK and Cancel
    /// commands from the box's buttons.
    /// </summary>
    public interface IModalDialogBox
    {
        ICommand OKCommand { get; }
        ICommand CancelCommand { get; }
    }

    /// <summary>
    /// A view model that sets the caption buttons and taskbar entry of the window DialogManager
    /// shows it in.
    /// </summary>
    public interface IWindow
    {
        bool CanClose { get; }
        bool CanMinimize { get; }
        bool CanMaximize { get; }
        bool ShowInTaskbar { get; }
    }
}
