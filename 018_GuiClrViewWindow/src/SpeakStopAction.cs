/*
 * Releasing S turns off audio output on whichever panel currently holds it, which need not be the
 * selected panel. A panel in an on-call intercom session keeps its output.
 */
using System.Windows.Input;

using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow 
{
    internal class SpeakStopAction : ImagePanelAction
    {
        public SpeakStopAction()
        {
            this.KeyShortcut   = new Shortcut( Key.S, KeyEventType.OnKeyUp );
            this.ActionType    = InputActionType.StopSpeak;
        }

        /// <summary>
        /// Overriding the parameterless Execute means the key release acts on the active output
        /// panel rather than on the selected panel.
        /// </summary>
        public override void Execute ()
        {
            if ( null == ImagePanel.ImagePanel.ActiveAudioOutput )
            {
                return;
            }

            // During a connected intercom call the release leaves output on, so output stays as
            // SpeakStartAction's toggle set it.
            if ( null != ImagePanel.ImagePanel.ActiveAudioOutput.VideoIntercomSession &&
                ImagePanel.ImagePanel.ActiveAudioOutput.VideoIntercomSession.VideoIntercomOverlay as VideoIntercomOnCallOverlay != null)
            {
                return;
            }

            ImagePanel.ImagePanel.ActiveAudioOutput.AudioOutputEnabled = false;
        }
    }
}
