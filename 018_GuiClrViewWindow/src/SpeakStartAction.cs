/*
 * Pressing S turns on audio output for the selected image panel when the panel supports output and
 * the user holds the two-way audio privilege for its device. During an on-call intercom session it
 * toggles output instead.
 */
using System.Windows.Input;

using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow 
{

    internal class SpeakStartAction : ImagePanelAction
    {
        public SpeakStartAction()
        {
            this.KeyShortcut   = new Shortcut( Key.S, KeyEventType.OnKeyDown );
            this.ActionType    = InputActionType.StartSpeak;
        }

        public override void Execute ( ImagePanel.ImagePanel panel )
        {
            if ( null == panel )
            {
                return;
            }

            if( !panel.AudioOutputAvailable )
            {
                return;
            }

            // The privilege is checked per device, so the same user may speak through some cameras
            // and not others.
            if( !GuiManager.Instance.PermissionsManager.IsAllowed( Privilege.TwoWayAudio, panel.DeviceId ))
            {
                return;
            }

            // While an intercom call is connected, each press toggles output and SpeakStopAction
            // leaves it alone on release.
            if ( null != panel.VideoIntercomSession && (panel.VideoIntercomSession.VideoIntercomOverlay as VideoIntercomOnCallOverlay) != null)
            {
                panel.ToggleAudioOutput();
                return;
            }

            panel.AudioOutputEnabled = true;
        }
    }
}
