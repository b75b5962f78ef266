/*
 * Turns off whichever active audio matches the selected panel's capabilities. If nothing was
 * turned off, it toggles audio input on the selected panel when that panel supports input.
 */
using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
    class AudioStopAction : AudioBaseAction
    {
        public AudioStopAction()
        {
            this.ActionType = InputActionType.StopAudio;
        }

        public override void Execute ( ImagePanel.ImagePanel imagePanel, bool bMicrophone, bool bSpeaker, ImagePanel.ImagePanel activeMicrophone, ImagePanel.ImagePanel activeSpeaker )
        {
            // Records whether any branch below disabled audio, so the final toggle runs only as a
            // fallback.
            bool audioDisabled = false;

            // Input-only panel: the toggle goes to the panel holding active input, which need not
            // be the selected one.
            if (null != activeSpeaker && bSpeaker && !bMicrophone)
            {
                activeSpeaker.ToggleAudioInput();
                audioDisabled = true;
            }

            if (null != activeMicrophone && !bSpeaker && bMicrophone)
            {
                activeMicrophone.AudioOutputEnabled = false;
                audioDisabled = true;
            }

            // For a panel with both directions, only the active output is switched off and the
            // active input is left alone.
            if (bSpeaker && bMicrophone && null != activeMicrophone)
            {
                activeMicrophone.AudioOutputEnabled = false;
                audioDisabled = true;
            }

            // Example: a panel with input and output while no output is active anywhere fires none
            // of the branches above, so its own input is toggled.
            if (!audioDisabled && bSpeaker)
            {
                imagePanel.ToggleAudioInput();
            }
        }

    }
}
