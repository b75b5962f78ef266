/*
 * Declares a StringCommand subclass that adds nothing beyond an empty constructor.
 */
using GuiClr.Base;
using GuiClr.Base.Commands;
using GuiClr.Base.Controls;

namespace GuiClr.App
{
    public class SendFeedbackMenuCommand : StringCommand
    {
        public SendFeedbackMenuCommand()
        {
        }
    }
}
