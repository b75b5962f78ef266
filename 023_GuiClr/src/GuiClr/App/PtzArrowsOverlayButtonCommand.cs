/*
 * Declares a toggle-button command whose empty constructor leaves all behavior to
 * ToggleButtonCommand.
 */
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.MenuStructure;

namespace GuiClr.App
{
    public class PtzArrowsOverlayButtonCommand : ToggleButtonCommand
    {
        public PtzArrowsOverlayButtonCommand()
        {
        }
    }
}
