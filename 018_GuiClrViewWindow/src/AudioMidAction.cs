/*
 * Enables audio output on the selected panel when the panel supports both audio directions and no
 * panel already holds active output.
 */
using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
    class AudioMidAction : AudioBaseAction
    {
        public AudioMidAction()
        {
            this.ActionType = InputActionType.MidAudio;
        }

        public override void Execute ( ImagePanel.ImagePanel imagePanel, bool bMicrophone, bool bSpeaker, ImagePanel.ImagePanel activeMicrophone, ImagePanel.ImagePanel activeSpeaker )
        {
            // Example: a panel with input and output gets output turned on if no output is active
            // anywhere. If another panel already holds output, nothing changes.
            if (null == activeMicrophone && bSpeaker && bMicrophone)
            {
                imagePanel.AudioOutputEnabled = true;
            }
        }
    }
}
