
/*
 * Acknowledge contract, plus a factory that creates one from an alarm proxy.
 */
namespace GuiClr.ViewWindow
{
    public interface IAlarmAcknowledge
    {
        void Acknowledge();
    }

    public interface IAlarmAcknowledgeFactory
    {
        IAlarmAcknowledge Create(AlarmProxy alarmProxy);
    }
}
