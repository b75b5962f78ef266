/*
 * Declares an exception together with a settable Handled flag for unhandled-exception arguments.
 */
namespace GuiClr.App
{
    public interface IDispatcherUnhandledExceptionEventArgsProxy
    {
        System.Exception Exception { get; }
        bool Handled { get; set; }
    }
}
