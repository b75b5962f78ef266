/*
 * Declares a toggle-button command whose empty constructor adds nothing, so all behavior comes
 * from ToggleButtonCommand.
 */
using System.Windows.Forms;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.MenuStructure;

namespace GuiClr.App
{
    public class CameraLocationOverlayButtonCommand : ToggleButtonCommand
    {
        public CameraLocationOverlayButtonCommand()
        {
        }
    }
}
