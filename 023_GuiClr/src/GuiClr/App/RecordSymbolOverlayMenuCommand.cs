/*
 * Declares a StringCommand subclass whose empty constructor adds nothing, so all menu behavior
 * comes from the base.
 */
using System.Windows.Forms;

using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Commands;

namespace GuiClr.App
{
    public class RecordSymbolOverlayMenuCommand : StringCommand
    {
        public RecordSymbolOverlayMenuCommand()
        {
        }
    } // class RecordSymbolOverlayMenuCommand
}
