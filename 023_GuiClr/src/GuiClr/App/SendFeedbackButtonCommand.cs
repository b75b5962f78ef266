/*
 * Declares a SimpleButtonCommand subclass that adds nothing beyond an empty constructor.
 */
using GuiClr.Base;

namespace GuiClr.App
{
    public class SendFeedbackButtonCommand : SimpleButtonCommand
    {
        public SendFeedbackButtonCommand()
        {
        }
    }
}
