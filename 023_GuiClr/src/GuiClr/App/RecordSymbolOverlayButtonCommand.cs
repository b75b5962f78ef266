/*
 * Declares a toggle-button command whose empty constructor adds nothing, so showing and toggling
 * come entirely from ToggleButtonCommand.
 */
using System.Windows.Forms;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Base.MenuStructure;

namespace GuiClr.App
{
    public class RecordSymbolOverlayButtonCommand : ToggleButtonCommand
    {
        public RecordSymbolOverlayButtonCommand()
        {
        }
    } // class RecordSymbolOverlayButtonCommand
}
