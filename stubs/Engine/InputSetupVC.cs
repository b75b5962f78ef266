// Stand-in for the native client engine's input controller as 006's input setup page reads and
// writes it (the engine is a host program that is not rebuilt here; see README). The engine knew the
// attached joystick or shuttle, its buttons and the action each one runs; this machine has none
// attached, so no device is connected, and the button actions and the mirror choice are only held.
using System.Collections.Generic;
using CmnClient.Input;

namespace GuiClr.Common.ViewControls
{
    internal partial class InputVC
    {
        private readonly Dictionary<byte, InputAction_t> m_buttonActions = new Dictionary<byte, InputAction_t>();

        /// <summary>
        /// While false the buttons run no action: the setup page shows the presses instead.
        /// </summary>
        public bool Enabled { get; set; } = true;

        public bool IsConnected
        {
            get { return false; }
        }

        public string DeviceName
        {
            get { return string.Empty; }
        }

        public byte ButtonCount
        {
            get { return 0; }
        }

        public bool Mirror { get; set; }

        public InputAction_t GetButtonAction(byte buttonIdx)
        {
            InputAction_t action;
            return m_buttonActions.TryGetValue(buttonIdx, out action) ? action : (InputAction_t)0;
        }

        public void SetButtonAction(byte buttonIdx, InputAction_t action)
        {
            m_buttonActions[buttonIdx] = action;
        }
    }
}
