/*
 * Gathers error messages for a failed login and shows itself as an OK-only modal as soon as the
 * first message arrives. Later messages join the same observable collection, so an open dialog can
 * show them as they are added. It never retries and ignores the login handler.
 */
namespace GuiClr.App.LoginMgmt
{
    using GuiClr;
    using GuiClr.Controls;
    using System.Collections;
    using System.Collections.ObjectModel;
    using System.Windows.Input;

    public class LoginResults : ILoginStep, IModalDialogBox
    {
        private readonly ObservableCollection<string> m_results = new ObservableCollection<string>();
        private bool m_bFailure = false;
        // private member and dependencies
        private ICommand m_confirmCommand;
        private ICommand m_cancelCommand;
        private LoginRequest m_currentRequest;

        public IEnumerable Results => m_results;

        public void AddResult(string result)
        {
            m_results.Add(result);

            // Only the first message opens the dialog; for example, a second AddResult just
            // extends the list.
            if (m_results.Count == 1)
            {
                DialogManager.ShowModalMessageBox(this);
            }
        }

        public void SetFailure()
        {
            m_bFailure = true;
        }

        public DialogManager.Buttons GetButtons()
        {
            return DialogManager.Buttons.Ok;
        }

        public LoginRequest GetRetryingRequest()
        {
            return m_currentRequest;
        }

        /// <summary>
        /// Counts as failed if any message was added or SetFailure was called.
        /// </summary>
        public bool IsFailure => (m_results.Count > 0 || m_bFailure);

        /// <summary>
        /// No commands are created here, so both stay null until they are assigned.
        /// </summary>
        public ICommand OKCommand
        {
            get { return m_confirmCommand; }
            set { m_confirmCommand = value; }
        }

        public ICommand CancelCommand
        {
            get { return m_cancelCommand; }
            set { m_cancelCommand = value; }
        }

        bool ILoginStep.IsRetrying => false;

        public void SetLoginHandler(LoginResultHandler handler)
        {
            // do nothing here...
        }

        public void SetLoginInfo(IGuiManagerBase guiManager, LoginRequest loginReq)
        {
            m_currentRequest = loginReq;
        }
    }
}
