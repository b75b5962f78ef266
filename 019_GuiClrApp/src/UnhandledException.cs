/*
 * A callback that takes the IDispatcherUnhandledExceptionEventArgsProxy for an unhandled
 * exception.
 */
namespace GuiClr.App
{
  public delegate void UnhandledException(IDispatcherUnhandledExceptionEventArgsProxy exception);
}
