/*
 * Declares an unhandled-exception event and a request to restart the application.
 */
namespace GuiClr.App
{
    public interface IApplicationProxy
    {
        event UnhandledException UnhandledExceptionHandler;
        void RestartApplication();
    }
}
