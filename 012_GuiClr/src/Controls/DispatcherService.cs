/*
 * Forwards delegates to the WPF application's dispatcher, either queued at a given priority or run
 * synchronously. When no Application exists, BeginInvoke and Invoke drop the action, while
 * ExecuteWithDispatcher runs it on the calling thread. The element-based BeginInvoke uses the
 * element's own dispatcher rather than the application's.
 */
using System;
using System.Windows;
using System.Windows.Threading;


namespace GuiClr.Controls
{
    public class DispatcherService : IDispatcherService
    {
        public void BeginInvoke(DispatcherPriority dispatcherPriority, System.Action action)
        {
            Application.Current?.Dispatcher.BeginInvoke(
                dispatcherPriority,
                action);
        }

        public void Invoke(System.Action action)
        {
            Application.Current?.Dispatcher.Invoke(action);
        }

        public void BeginInvoke(FrameworkElement frameworkElement,
            Delegate method)
        {
            // This queues on the element's dispatcher, which can differ from the application's
            // when the element was created on another thread.
            frameworkElement.Dispatcher.BeginInvoke(method);
        }

        public static void ExecuteWithDispatcher(System.Action action)
        {
            Dispatcher dispatcher = Application.Current?.Dispatcher;
            if (dispatcher != null)
            {
                // Invoke blocks until the action has finished, and exceptions thrown by the action
                // reach the caller.
                dispatcher.Invoke(() => { action(); });
            }
            else
            {
                action();
            }
        }

        public T ExecuteWithDispatcher<T>(Func<T> func)
        {
            Dispatcher dispatcher = Application.Current?.Dispatcher;
            if (dispatcher != null)
            {
                return dispatcher.Invoke(() => func());
            }
            return func();
        }
    }
}
