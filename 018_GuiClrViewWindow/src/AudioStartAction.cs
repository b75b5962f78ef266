/*
 * Enables audio output on the selected panel only when no panel holds active audio in either
 * direction and the panel offers output but not input.
 */
using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
    class AudioStartAction : AudioBaseAction
    {
        public AudioStartAction()
        {
            this.ActionType = InputActionType.StartAudio;
        }

        public override void Execute ( ImagePanel.ImagePanel imagePanel, bool bMicrophone, bool bSpeaker, ImagePanel.ImagePanel activeMicrophone, ImagePanel.ImagePanel activeSpeaker )
        {
            // A panel with both directions never passes this test; that case is AudioMidAction's.
            if (null == activeSpeaker && null == activeMicrophone && !bSpeaker && bMicrophone)
            {
                imagePanel.AudioOutputEnabled = true;
            }
        }
    }
}
