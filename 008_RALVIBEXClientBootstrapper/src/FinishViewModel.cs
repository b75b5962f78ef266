/*
 * Backs the final dialog with the UI application name and an exit command that is built lazily on
 * first read and then reused. On confirmed cancellation it records a cancelled exit code, asks the
 * bootstrapper dispatcher to shut down, then constructs and disposes a DialogueService.
 */
using RALVIBEXClientBootstrapper.Dialogue_Services;
using SyviRix;
using GalaSoft.MvvmLight.Command;

namespace RALVIBEXClientBootstrapper
{
    class FinishViewModel
    {
        #region Fields
        RelayCommand m_exitCommand;
        private string m_applicationNameUI = Properties.Resources.ApplicationNameUI;
        #endregion

        public FinishViewModel() { }
        #region Properties

        public string ApplicationNameUI
        {
            get
            {
                return m_applicationNameUI;
            }
        }
        #endregion

        #region Command Operations

        private void ExitExecute_()
        {
            // If the user declines the confirmation, nothing is recorded and the dialog stays
            // open.
            if (DialogueService.ShowConfirmCancellationDialogue())
            {
                DialogueService.FinishResult = GalrarelInstallerExitCode.E_CANCELLED;
                DialogueService.BootstrapperDispatcher.InvokeShutdown();

                var dialog = new DialogueService();
                dialog.Dispose();
            }
        }
        #endregion

        #region Commands
        public RelayCommand ExitCommand
        {
            get
            {
                if (m_exitCommand == null)
                {
                    m_exitCommand = new RelayCommand(() => ExitExecute_());
                }
                return m_exitCommand;
            }
        }
        #endregion

    }
}
