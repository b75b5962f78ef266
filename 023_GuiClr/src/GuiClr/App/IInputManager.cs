using System;
using System.Windows.Forms;

namespace GuiClr.App
{
    /// <summary>
    /// Interface to an input manager that dispatches events when we detect 'input is active'
    /// </summary>
    public interface IInputManager
    {
        /// <summary>
        /// Registers an input action with the manager.
        /// </summary>
        void Register(InputAction pAction);

        /// <summary>
        /// Un-register an input action with the manager
        /// </summary>
        void Unregister(InputAction pAction);

        /// <summary>
        /// Notifies the input manager that we've received a Windows Message and may want to signal input 'start' or 'end'
        /// </summary>
        Boolean ProcessMsg(ref Message msg);

        /// <summary>
        /// Called when input is active or inactive
        /// </summary>
        event EventHandler InputActive;
    }
}
