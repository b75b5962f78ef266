/*
 * Binds the L key to acknowledging an alert on the selected child panel through the armed panel
 * manager. Web panels disable the shortcut.
 */
using System.Windows.Input;

using GuiClr.App;
using GuiClr.ViewWindow.WebBrowser;

namespace GuiClr.ViewWindow 
{

    internal class AckAlarmAction : InputAction
    {
        public AckAlarmAction()
        {
            this.KeyShortcut = new Shortcut(Key.L);
            this.ActionType = InputActionType.Acknowledge;
        }

        /////////////////////////////////////////////////////////////////////////
        public override bool CanExecute()
        {
	        // disable this shortcut on web panels
            if ( GuiManager.Instance.SelectionManager.SelectedPanel is WebPanelUI )
            {
	            // A selected web panel vetoes the action before the base class rules are
	            // consulted.
	            return false;
            }

	        // Any other selection, including none, falls through to the base check, so Execute
	        // still guards against a null selection on its own.
	        return base.CanExecute();
        }

        /////////////////////////////////////////////////////////////////////////
        public override void Execute()
        {
	        IChildPanel selectedPanel = GuiManager.Instance.SelectionManager.SelectedPanel;

            // With nothing selected there is no panel to acknowledge.
            if ( null == selectedPanel )
            {
                return;
            }

            GuiManager.Instance.ArmedPanelManager.AcknowledgeAlert( selectedPanel );
        }
    }
}
