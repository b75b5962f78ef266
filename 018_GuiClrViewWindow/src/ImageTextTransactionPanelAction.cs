using System.Windows.Input;

using GuiClr.App;
using GuiClr.ImagePanel;
using GuiClr.TextTransact;
using GuiClr.ViewWindow.WebBrowser;

namespace GuiClr.ViewWindow 
{
    internal class ImageTextTransactionPanelAction : InputAction
    {
        public ImageTextTransactionPanelAction()
        {
            // No ActionType is assigned in this constructor.
            this.KeyShortcut = new Shortcut(Key.I, ModifierKeys.Control, KeyEventType.OnKeyDown);
        }

        /////////////////////////////////////////////////////////////////////////
        public override bool CanExecute()
        {
	        // disable this shortcut on web panels
            if ( GuiManager.Instance.SelectionManager.SelectedPanel is WebPanelUI )
            {
	            // A selected web panel vetoes the shortcut before the base checks run.
	            return false;
            }

	        return base.CanExecute();
        }

        /////////////////////////////////////////////////////////////////////////
        public override void Execute()
        {
            IChildPanel selectedPanel = GuiManager.Instance.SelectionManager.SelectedPanel;

            // With no selection there is nothing to act on.
            if( null == selectedPanel )
            {
                return;
            }

		    // The selected image panel is used here even if it is not active, because this class
		    // does not go through ImagePanelAction's selection checks. Any other panel type is
		    // ignored.
		    if ( selectedPanel is ImagePanel.ImagePanel )
		    {
                ( (ImagePanel.ImagePanel)selectedPanel ).ShowTextTransaction();
            }
            else if ( selectedPanel is TransactionView )
            {
                ( (TransactionView)selectedPanel ).ViewCamera();
            }
        }
    }
}
