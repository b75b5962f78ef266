using GuiClr.App;
using GuiClr.Rpc.Alarms;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Creator for "acknowledge alarm" window instances (based on its alarm proxy).
    /// The actual view window creation is being abstracted in this way in order to enable view window unit testing.
    /// </summary>
    public class AlarmAcknowledgeFactory : IAlarmAcknowledgeFactory
    {
        //==============================================================================================================
        // Create
        public IAlarmAcknowledge Create(AlarmProxy alarmProxy)
        {
            // Each call builds a new acknowledge window for the given proxy; nothing is cached, so
            // callers own the returned instance.
            return new AlarmAcknowledge(alarmProxy);
        }
    }
}
