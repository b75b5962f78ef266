/*
 * On key down and key repeat, starts continuous iris movement on the controlling PTZ entity, in
 * the direction fixed at construction.
 */
using System.Windows.Input;

using GuiClr.App;

namespace GuiClr.ViewWindow 
{
    internal class ImagePanelPtzStartIrisAction : ImagePanelPtzAction
    {
        /// <summary>
        /// A true value selects OpenIris and false selects CloseIris; the flag goes unchanged to
        /// StartContinuousIris.
        /// </summary>
        private bool m_action;

        public ImagePanelPtzStartIrisAction( Key key, bool action )
        {
            this.KeyShortcut    = new Shortcut( key, KeyEventType.OnKeyDown | KeyEventType.OnKeyRepeat );
            if (action)
            {
                this.ActionType = InputActionType.OpenIris;
            }
            else
            {
                this.ActionType = InputActionType.CloseIris;
            }

            m_action = action;
        }

        public override void Execute( EntityInfoPtz eip )
        {
            // Entities without iris capability ignore the key.
            if( eip.Capabilities.HasFlag( PtzCaps.Iris ) )
            {
                GuiManager.Instance.DeviceCmdManager.StartContinuousIris( eip.Id, m_action );
            }
        }
    }
}
