/*
 * The U key opens the grant-door-access menu on the selected active image panel.
 */
using System.Windows.Input;

using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{

    internal class OpenGrantDoorAccessMenuAction : ImagePanelAction
    {
        public OpenGrantDoorAccessMenuAction()
        {
            this.KeyShortcut = new Shortcut(Key.U);
        }

        public override void Execute(ImagePanel.ImagePanel panel)
        {
            // The base Execute never passes null, so this guard matters only for direct callers.
            if (null == panel)
            {
                return;
            }
            panel.OpenGrantDoorAccessMenu();
        }
    }
}
