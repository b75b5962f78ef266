using System;
using System.Threading.Tasks;
using System.Windows;

namespace GuiClr.Controls
{
    /// <summary>
    /// Queues a function on the UI thread and returns at once, as the view window (018) and the
    /// setup pages (021) call it: a busy box shown through it stays up while their batch goes on
    /// and closes through it afterwards. With no Application it runs on the calling thread.
    /// </summary>
    public static class TaskDispatch
    {
        public static Task<T> ExecuteOnUiThread<T>(Func<T> func)
        {
            var dispatcher = Application.Current?.Dispatcher;
            return dispatcher != null ? dispatcher.InvokeAsync(func).Task : Task.FromResult(func());
        }
    }
}
