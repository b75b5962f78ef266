/*
 * A popup view model with Update and Close commands. Opening it re-enables both commands. Update,
 * while open, disables both commands, closes the popup and raises OnPopupConfirmedByUser. Close
 * only closes it.
 */
using GuiClr;
using GuiClr.Commands;
using GuiClr.Res;
using System.Windows.Input;

namespace GuiClr.Search
{
    public class ModifyDescriptionPopup : ProxyBase
    {
        private readonly Command m_updateCommand;
        private readonly Command m_closeCommand;

        private bool m_isOpen = false;

        /// <summary>
        /// Raised only from OnUpdate_, after the popup has already closed.
        /// </summary>
        public event VoidHandler OnPopupConfirmedByUser;

        public ModifyDescriptionPopup()
        {
            m_updateCommand = new Command(OnUpdate_);
            m_closeCommand = new Command(OnClose_);
        }

        public bool IsOpen
        {
            get { return m_isOpen; }
            // Only opening re-enables the commands; closing leaves them as they are, so after a
            // confirm they stay disabled until the popup opens again.
            set
            {
                SetValue_(ref m_isOpen, value, () => IsOpen);
                if (IsOpen)
                {
                    m_updateCommand.Enabled = true;
                    m_closeCommand.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Back to the state a new popup has: closed, with both commands enabled (a search clears it
        /// before bookmarking its results).
        /// </summary>
        public void ClearToDefaults()
        {
            IsOpen = false;
            m_updateCommand.Enabled = true;
            m_closeCommand.Enabled = true;
        }

        #region Popup Buttons

        public ICommand CloseCommand => m_closeCommand;

        /// <summary>
        /// Closes without raising OnPopupConfirmedByUser.
        /// </summary>
        private void OnClose_() => IsOpen = false;

        public ICommand UpdateCommand => m_updateCommand;

        private void OnUpdate_()
        {
            // A click while the popup is closed does nothing.
            if (IsOpen)
            {
                // The commands are disabled before the event fires, so a repeat click during
                // handling has no effect.
                m_updateCommand.Enabled = false;
                m_closeCommand.Enabled = false;
                IsOpen = false;
                OnPopupConfirmedByUser?.Invoke();
            }
        }

        #endregion

    }
}
