/*
 * Takes a snapshot of the selected image panel's audio availability and of the panels currently
 * holding active audio output and input. It then hands all five values to an overridable Execute,
 * so each subclass decides from that snapshot alone.
 */
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
    internal class AudioBaseAction : ImagePanelAction
    {

        public override void Execute(ImagePanel.ImagePanel imagePanel)
        {
            // The pairing is fixed here: bMicrophone takes output availability and bSpeaker takes
            // input availability, and the subclasses test them under those names.
            bool bMicrophone = imagePanel.AudioOutputAvailable;
            bool bSpeaker = imagePanel.AudioInputAvailable;
            ImagePanel.ImagePanel panelWithMicrophoneActive = ImagePanel.ImagePanel.ActiveAudioOutput;
            ImagePanel.ImagePanel panelWithSpeakerActive = ImagePanel.ImagePanel.ActiveAudioInput;
            
            Execute( imagePanel, bMicrophone, bSpeaker, panelWithMicrophoneActive, panelWithSpeakerActive );
        }

        /// <summary>
        /// The default does nothing, and each audio subclass overrides it.
        /// </summary>
        virtual public void Execute ( ImagePanel.ImagePanel imagePanel, bool bMicrophone, bool bSpeaker, ImagePanel.ImagePanel activeMicrophone, ImagePanel.ImagePanel activeSpeaker )
        {
        }
    }
}
