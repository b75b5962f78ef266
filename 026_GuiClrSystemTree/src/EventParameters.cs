using System;

namespace GuiClr.SystemTree
{
    /// <summary>
    /// The sender and the arguments of a routed event, handed together to a command such as the
    /// tree's right-click command.
    /// </summary>
    public class EventParameters
    {
        public EventParameters(object sender, EventArgs args)
        {
            Sender = sender;
            Args = args;
        }

        public object Sender { get; }

        public EventArgs Args { get; }
    }
}
