/*
 * On key down and key repeat, starts continuous focus on the PTZ entity that controls the selected
 * camera. The direction flag is fixed at construction.
 */
using System.Windows.Input;

using GuiClr.App;

namespace GuiClr.ViewWindow 
{
    internal class ImagePanelPtzStartContinuousFocusAction : ImagePanelPtzAction
    {
        /// <summary>
        /// A true value maps to StartFocusNear and false to StartFocusFar, and the same flag is
        /// passed to StartContinuousFocus.
        /// </summary>
        private bool m_action;

        public ImagePanelPtzStartContinuousFocusAction( Key key, bool action )
        {
            this.KeyShortcut = new Shortcut(key, KeyEventType.OnKeyDown | KeyEventType.OnKeyRepeat);

            if ( action )
            {
                this.ActionType = InputActionType.StartFocusNear;
            }
            else
            {
                this.ActionType = InputActionType.StartFocusFar;
            }

            m_action = action;
        }

        public override void Execute( EntityInfoPtz eip )
        {
            // Entities without focus capability ignore the key.
            if( eip.Capabilities.HasFlag( PtzCaps.Focus ) )
            {
                GuiManager.Instance.DeviceCmdManager.StartContinuousFocus(eip.Id, m_action );
            }
        }
    }
}
