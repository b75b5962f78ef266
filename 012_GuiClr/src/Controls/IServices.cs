using System.Windows;
using System.Windows.Input;

namespace GuiClr.Controls
{
    /// <summary>
    /// Starts a drag-and-drop operation (DragDropService), so view models can be run without WPF.
    /// </summary>
    public interface IDragDropService
    {
        DragDropEffects DoDragDrop(DependencyObject dragSource, object data, DragDropEffects allowedEffects);
    }

    /// <summary>
    /// Moves keyboard focus (FocusService).
    /// </summary>
    public interface IFocusService
    {
        void SafeKeyboardFocus(FrameworkElement frameworkElement);
    }

    /// <summary>
    /// Mouse position tests on an element (WindowLogicService).
    /// </summary>
    public interface IWindowLogicService
    {
        bool Contains(FrameworkElement frameworkElement, MouseEventArgs mouseEventArgs);
        bool DoubleClick(MouseButtonEventArgs mouseButtonEventArgs);
        Point GetPosition(FrameworkElement frameworkElement, MouseEventArgs mouseEventArgs);
    }

    /// <summary>
    /// A user name and password (with its domain) for an automatic web login.
    /// </summary>
    public interface ICredential
    {
        string Username { get; }
        string Password { get; }
        string Domain { get; }
        bool IsValid { get; }
    }
}
