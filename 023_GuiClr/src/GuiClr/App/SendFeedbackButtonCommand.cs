using GuiClr.Base;
using GuiClr.Base.Io.ServerSide;

namespace GuiClr.App
{
    /// <summary>
    /// Simple button for sending feedback, inheriting SimpleButtonCommand.
    /// </summary>
    public class SendFeedbackButtonCommand : SimpleButtonCommand
    {
        public SendFeedbackButtonCommand()
        {
        }
    }
}
