/*
 * Wraps the current WPF Application so its restart and unhandled-exception hooks can be reached
 * through IApplicationProxy.
 */
using System.Diagnostics.CodeAnalysis;

namespace GuiClr.App
{
    [ExcludeFromCodeCoverage]
    public class ApplicationProxy : IApplicationProxy
    {
        private readonly System.Windows.Application m_application;

        public ApplicationProxy()
        {
            m_application = System.Windows.Application.Current;
            m_application.DispatcherUnhandledException += Current_DispatcherUnhandledException;
        }

        public event UnhandledException UnhandledExceptionHandler;

        /// <summary>
        /// Requests shutdown of this instance, then launches the same executable as a new process
        /// with the /RESTART argument.
        /// </summary>
        public void RestartApplication()
        {
            m_application.Shutdown();
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(
                System.Windows.Forms.Application.ExecutablePath,
                "/RESTART"));
        }

        /// <summary>
        /// Each dispatcher exception is wrapped so subscribers can read it and set Handled on the
        /// original args.
        /// </summary>
        private void Current_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            DispatcherUnhandledExceptionEventArgsProxy args = new DispatcherUnhandledExceptionEventArgsProxy(e);

            UnhandledExceptionHandler?.Invoke(args);
        }
    }
}
