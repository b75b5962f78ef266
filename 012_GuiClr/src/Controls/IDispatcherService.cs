using System;
using System.Windows;
using System.Windows.Threading;

namespace GuiClr.Controls
{
    /// <summary>
    /// Runs work on the UI thread; DispatcherService is the program's implementation, and tests
    /// can hand in their own.
    /// </summary>
    public interface IDispatcherService
    {
        void BeginInvoke(DispatcherPriority dispatcherPriority, Action action);

        void Invoke(Action action);

        void BeginInvoke(FrameworkElement frameworkElement, Delegate method);

        T ExecuteWithDispatcher<T>(Func<T> func);
    }
}
