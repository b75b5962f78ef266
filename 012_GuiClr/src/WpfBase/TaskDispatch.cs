using System;
using System.Windows;

namespace GuiClr.WpfBase
{
    /// <summary>
    /// Runs work from a background task on the UI thread (018 ViewWindow's session alerts, 021
    /// licensing and group results). The call waits for the work, so what it sets is seen after.
    /// </summary>
    public static class TaskDispatch
    {
        public static int ExecuteOnUiThread(Func<int> fn)
        {
            return Application.Current.Dispatcher.Invoke(fn);
        }
    }
}
