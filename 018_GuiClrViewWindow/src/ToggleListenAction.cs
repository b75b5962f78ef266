/*
 * The A key toggles listening. If any panel holds active audio input, that panel's input is
 * toggled; otherwise the selected panel's input is toggled. A ringing intercom call on the
 * selected panel is also answered.
 */
using System.Windows.Input;

using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
    internal class ToggleListenAction : ImagePanelAction
    {
        public ToggleListenAction()
        {
            this.KeyShortcut = new Shortcut(Key.A);
            this.ActionType = InputActionType.Listen;
        }

        public override void Execute(ImagePanel.ImagePanel imagePanel)
        {
            // The panel that already holds input takes priority, so pressing A on another panel
            // switches off the current listener rather than starting a new one.
            if ( null != ImagePanel.ImagePanel.ActiveAudioInput )
            {
                if ( ImagePanel.ImagePanel.ActiveAudioInput.AudioInputAvailable )
                {
                    ImagePanel.ImagePanel.ActiveAudioInput.ToggleAudioInput();
                }
            }
            else if ( null != GuiManager.Instance.SelectionManager.SelectedPanel )
            {
                if ( imagePanel.AudioInputAvailable )
                {
                    imagePanel.ToggleAudioInput();
                }
            }

            // This runs after either toggle branch, so one key press can both change listening and
            // answer the call.
            if (null != imagePanel.VideoIntercomSession && (imagePanel.VideoIntercomSession.VideoIntercomOverlay as VideoIntercomRingingOverlay) != null)
            {
                imagePanel.VideoIntercomSession.AnswerCall();
            }
        }
    }
}
