/*
 * Declares a toggle-button command with an empty constructor; all behavior comes from
 * ToggleButtonCommand.
 */
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.MenuStructure;
using GuiClr.Base.Helpers;

namespace GuiClr.App
{
    public class MotionOverlayButtonCommand : ToggleButtonCommand
    {
        public MotionOverlayButtonCommand()
        {
        }
    }
}
