/*
 * The R key toggles manual recording on the selected active image panel.
 */
using System.Windows.Input;

using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow 
{

    internal class ToggleManualRecordingAction : ImagePanelAction
    {
        public ToggleManualRecordingAction()
        {
            this.KeyShortcut  = new Shortcut( Key.R );
            this.ActionType   = InputActionType.Record;
        }

        public override void Execute(ImagePanel.ImagePanel panel)
        {
            // Each press flips the state; this action holds no recording flag of its own.
            panel.ToggleManualRecording();
        }
    }
}
