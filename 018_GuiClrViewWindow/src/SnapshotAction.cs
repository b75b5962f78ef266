/*
 * F4 saves a snapshot of the selected active image panel, which ImagePanelAction has already
 * validated.
 */
using System.Windows.Input;

using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow 
{
    internal class SnapshotAction : ImagePanelAction
    {
        public SnapshotAction()
        {
            this.KeyShortcut  = new Shortcut( Key.F4 );
            this.ActionType   = InputActionType.Snapshot;
        }

        public override void Execute(ImagePanel.ImagePanel imagePanel)
        {
            imagePanel.SaveSnapshot();
        }
    }
}
