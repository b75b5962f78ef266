/*
 * Shows a modal error dialog for unhandled application exceptions. The constructor subscribes to
 * the application proxy's exception event, and the handler stays attached until Dispose removes
 * it. Each exception is logged as fatal. The first one is also tracked, marked handled and
 * answered by showing this view model modally, and its Restart and Shut Down commands end the
 * session.
 */
namespace GuiClr.App.ExceptionHandler
{
    using EagleClr;
    using System;

    public class ExceptionHandlerViewModel : IExceptionHandlerViewModel, IDisposable
    {
        public string ErrorMessage { get; }
        public Command RestartCommand { get; }
        public Command ShutDownCommand { get; }

        private GuiManager m_guiManager;
        private IApplicationProxy m_applicationProxy;
        private IDialogService m_dialogService;
        private IRalvibexLogger m_ralvibexLogger;
        /// <summary>
        /// True while the dialog is open, so exceptions raised during it are only logged; they are
        /// not tracked or marked handled.
        /// </summary>
        private bool m_isModalShowing;

        public ExceptionHandlerViewModel(GuiManager guiManager, IApplicationProxy applicationProxy, IDialogService dialogService, IRalvibexLogger ralvibexLogger)
        {
            m_guiManager = guiManager ?? throw new ArgumentNullException("GuiManager is null");
            m_applicationProxy = applicationProxy ?? throw new ArgumentNullException("ApplicationProxy is null");
            m_dialogService = dialogService ?? throw new ArgumentNullException("DialogService is null");
            m_ralvibexLogger = ralvibexLogger ?? throw new ArgumentNullException("RalvibexLogger is null");
            m_applicationProxy.UnhandledExceptionHandler += Current_DispatcherUnhandledException;

            RestartCommand = new Command(Restart_);
            ShutDownCommand = new Command(ShutDown_);
            ErrorMessage = (string)Localization.GetString("ExceptionHandlerMessage");
        }

        private void Restart_()
        {
            m_applicationProxy.RestartApplication();
        }

        private void ShutDown_()
        {
            m_guiManager.Shutdown();
        }

        private void Current_DispatcherUnhandledException(IDispatcherUnhandledExceptionEventArgsProxy exception)
        {
            m_ralvibexLogger.Fatal(exception.Exception.StackTrace);
            // A second exception while the dialog is open returns here, and its Handled flag is
            // left unchanged.
            if (m_isModalShowing)
            {
                return;
            }

            m_guiManager.DataTrackingFacade.TrackException(exception.Exception);
            exception.Handled = true;
            m_isModalShowing = true;
            try
            {
                m_dialogService.ShowModal(this);
            }
            finally
            {
                // This is reset in finally so that a throwing ShowModal does not block every later
                // dialog.
                m_isModalShowing = false;
            }
        }

        public void Dispose()
        {
            m_applicationProxy.UnhandledExceptionHandler -= Current_DispatcherUnhandledException;
        }
    }
}
