/*
 * On key release, stops continuous iris movement on the PTZ entity that controls the selected
 * camera, provided that entity reports iris capability.
 */
using System.Windows.Input;

using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow 
{
    internal class ImagePanelPtzCloseIrisAction : ImagePanelPtzAction
    {
        public ImagePanelPtzCloseIrisAction( Key key )
        {
            this.KeyShortcut = new Shortcut(key, KeyEventType.OnKeyUp);

            // Only Home and End assign an action type here; any other key leaves ActionType as the
            // base class set it.
            if (key == Key.Home)
            {
                this.ActionType = InputActionType.StopNearFocus;
            }
            else if (key == Key.End)
            {
                this.ActionType = InputActionType.StopFarFocus;
            }
        }

        public override void Execute( EntityInfoPtz eip )
        {
            if( eip.Capabilities.HasFlag( PtzCaps.Iris ) )
            {
                GuiManager.Instance.DeviceCmdManager.StopContinuousIris( eip.Id );
            }
        }
    }
}
