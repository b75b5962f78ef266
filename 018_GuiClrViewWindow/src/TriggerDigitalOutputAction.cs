/*
 * The K key shows the digital outputs linked to the selected active image panel. Panels without a
 * linked output ignore it.
 */
using System.Windows.Input;

using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow 
{

    internal class TriggerDigitalOutputAction : ImagePanelAction
    {
        public TriggerDigitalOutputAction()
        {
            this.KeyShortcut  = new Shortcut( Key.K );
            this.ActionType   = InputActionType.DigitalOutput;
        }

        public override void Execute(ImagePanel.ImagePanel panel)
        {
            if (panel.HasLinkedDigitalOutput)
            {
                panel.ShowDigitalOutputs();
            }
        }
    }
}
