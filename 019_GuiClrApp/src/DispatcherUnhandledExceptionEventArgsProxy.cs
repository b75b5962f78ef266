/*
 * Read-through wrapper over WPF's DispatcherUnhandledExceptionEventArgs that exposes only the
 * exception and the Handled flag behind an interface.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace GuiClr.App
{
    [ExcludeFromCodeCoverage]
    public class DispatcherUnhandledExceptionEventArgsProxy : IDispatcherUnhandledExceptionEventArgsProxy
    {
        private System.Windows.Threading.DispatcherUnhandledExceptionEventArgs m_dispatcherUndhandledException;

        public DispatcherUnhandledExceptionEventArgsProxy(System.Windows.Threading.DispatcherUnhandledExceptionEventArgs dispatcherUnhandledExceptionEventArgs)
        {
            m_dispatcherUndhandledException = dispatcherUnhandledExceptionEventArgs;
        }

        public Exception Exception
        {
            get
            {
                return m_dispatcherUndhandledException.Exception;
            }
        }

        public bool Handled
        {
            get
            {
                return m_dispatcherUndhandledException.Handled;
            }
            // Writes straight to the wrapped args. Setting it true marks the exception handled, so
            // WPF does not treat it as fatal and the application keeps running.
            set
            {
                m_dispatcherUndhandledException.Handled = value;
            }
        }
    }
}
