/*
 * Declares a disposable store of alarm configurations, with getters for all configurations and for
 * one by AlarmGid. Three events each carry a batch of changes: additions and updates pass the
 * configurations, and removals pass only the AlarmGids.
 */
using System.Collections.Generic;

namespace GuiClr.App
{
    public delegate void AlarmConfigListAddedHandler(IEnumerable<IAlarmConfig> added);
    public delegate void AlarmConfigListUpdatedHandler(IEnumerable<IAlarmConfig> updated);
    public delegate void AlarmConfigListRemovedHandler(IEnumerable<AlarmGid> deleted);

    public interface IAlarmConfig
    {
        AlarmGid AlarmGid { get; }
        string AlarmName { get; }
        List<DeviceGid> AssociatedCameras { get; }
        List<Gid> AssociatedClients { get; }
    }

    public interface IAlarmConfigManager : System.IDisposable
    {
        event AlarmConfigListAddedHandler AlarmConfigListAdded;
        event AlarmConfigListUpdatedHandler AlarmConfigListUpdated;
        event AlarmConfigListRemovedHandler AlarmConfigListRemoved;

        IEnumerable<IAlarmConfig> GetAllAlarmConfigs();
        IAlarmConfig GetAlarm(AlarmGid alarmGid);
    }
}
