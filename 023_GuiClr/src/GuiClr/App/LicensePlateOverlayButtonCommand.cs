/*
 * Declares a toggle-button command with an empty constructor; all behavior comes from
 * ToggleButtonCommand.
 */
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.MenuStructure;

namespace GuiClr.App
{
    public class LicensePlateOverlayButtonCommand : ToggleButtonCommand
    {
        public LicensePlateOverlayButtonCommand()
        {
        }
    }
}
