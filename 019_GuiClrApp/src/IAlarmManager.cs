/*
 * Declares disposable alarm operations. Acknowledging with a note and permission, purging,
 * claiming and unclaiming each return a Task. Synchronous checks cover the user's device access,
 * registration and assignment, activation times, and whether a device belongs to any active alarm.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace GuiClr.App
{
    public interface IAlarmManager : IDisposable
    {
        Task AcknowledgeAlarm(AlarmGid alarmId, string note, AlarmAcknowledgePermission acknowledgePermission);
        Task PurgeAlarm(AlarmGid alarmId);
        Task ClaimAlarm(AlarmGid alarmId);
        Task UnclaimAlarm(AlarmGid alarmId);

        bool AreDevicesAccessibleToUser(AlarmGid alarmId, List<DeviceGid> associatedCameras);
        bool IsUserRegisteredWithAlarm(AlarmGid alarmId);
        bool IsUserAssignedWithAlarm(AlarmGid alarmId);

        List<DateTime> GetActivationTimes(AlarmGid alarmId);
        bool IsDeviceAssociatedWithAnyActiveAlarm(DeviceGid rootDeviceGid);
    }
}
