using System;

namespace GuiClr.Controls
{
    /// <summary>
    /// Runs a function on the UI thread and hands back its result: the name the view window (018)
    /// and the setup pages (021) call for DispatcherService.ExecuteWithDispatcher.
    /// </summary>
    public static class TaskDispatch
    {
        public static T ExecuteOnUiThread<T>(Func<T> func)
        {
            return new DispatcherService().ExecuteWithDispatcher(func);
        }
    }
}
