/*
 * Represents an alarm as a focus-attention event whose Details text follows the alarm's state. The
 * full constructors chain down to the base constructor with priority 1, the alarm's last
 * state-change time and copies of its output and camera lists. The instance then subscribes to the
 * system catalog's per-alarm change notification so AlarmHasChanged_ can refresh Details and
 * IsActive. Dispose removes that subscription before disposing the base.
 */
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.ViewWindow.FocusAttention.Events
{
    public class AlarmEvent : FocusAttentionEventBase, App.FocusAttention.IFocusAttentionAlarmEvent
    {
        /// <summary>
        /// ToList copies the alarm's output and camera sequences at construction, so later changes
        /// to the alarm do not alter these lists.
        /// </summary>
        public AlarmEvent(App.FocusAttention.IFocusAttentionEventId eventId, App.IAlarmInfo alarmInfo, App.DeviceGid deviceGid, App.ISystemCatalog systemCatalog = null)
            : this(eventId, alarmInfo.TimeOfLastStateChange, deviceGid, 1,
            alarmInfo.DigitalOutputsToTrigger.ToList(), alarmInfo.AssociatedCameras.ToList())
        {
            // With no catalog passed in, the GuiManager's shared catalog is used for the
            // subscription.
            if (systemCatalog == null)
            {
                systemCatalog = App.GuiManager.Instance.SystemCatalog;
            }

            AlarmInfo = alarmInfo;
            Name = alarmInfo.Name;
            m_alarmGid = alarmInfo.Id;

            Details = LoadDetailsBasedOnAlarmInfo_(alarmInfo);

            var alarmInfoChangedDelegate = systemCatalog.AlarmInfoChanged;
            // The handler is attached under this alarm's gid, and only when the catalog exposes an
            // AlarmInfoChanged table.
            if (alarmInfoChangedDelegate != null)
            {
                alarmInfoChangedDelegate[m_alarmGid] += AlarmHasChanged_;
            }
        }

        /// <summary>
        /// Uses the alarm's first associated camera as the event device, or the type's default when
        /// the alarm has none.
        /// </summary>
        public AlarmEvent(App.FocusAttention.IFocusAttentionEventId eventId, App.IAlarmInfo alarmInfo, App.ISystemCatalog systemCatalog = null)
            : this(eventId, alarmInfo, alarmInfo.AssociatedCameras.FirstOrDefault(), systemCatalog)
        {
        }

        public AlarmEvent(App.FocusAttention.IFocusAttentionEventId eventId, System.DateTime startTime, App.DeviceGid deviceId,
                          uint priority, IList<App.DeviceGid> sourceDevices, IList<App.DeviceGid> linkedDevices) 
            : base(eventId, startTime, deviceId, priority, null)
        {
            m_sourceDevices = sourceDevices;
            m_linkedDevices = linkedDevices;
        }     

        private readonly App.AlarmGid m_alarmGid;
        private readonly IList<App.DeviceGid> m_linkedDevices;
        private readonly IList<App.DeviceGid> m_sourceDevices;

        public string Name { get; }
        public App.IAlarmInfo AlarmInfo { get; }

        public override bool CanBeSpam { get { return false; } }

        public override string GetEventName()
        {
            return (string)EagleClr.Localization.GetString("FocusAttentionOptionsAlarmEvent") + ": " + Name;
        }

        public override bool ShouldShowEvent(App.FocusAttention.IFocusAttentionFilter filter)
        {
            if (filter == null)
            {
                return false;
            }

            // Hidden when any excluded gid is among the alarm's associated cameras; with excluded
            // {B} and cameras {A, B} the result is false.
            return filter.ShowAlarms && !filter.GidsToExclude.Any(item => m_linkedDevices.Contains(item));
        }

        public override App.FocusAttention.IFocusAttentionEvent Clone()
        {
            // Builds a new event from the same alarm, which subscribes again, then copies this
            // event's DeviceId over the one picked by the constructor.
            return new AlarmEvent(Id, AlarmInfo) { DeviceId = DeviceId };
        }

        public override void Dispose()
        {
            // Unsubscribes through the GuiManager's catalog under the same alarm gid used when
            // subscribing.
            App.GuiManager.Instance.SystemCatalog.AlarmInfoChanged[m_alarmGid] -= AlarmHasChanged_;
            base.Dispose();
        }

        private void AlarmHasChanged_(App.IAlarmInfo alarmInfo)
        {
            Details = LoadDetailsBasedOnAlarmInfo_(alarmInfo);
            IsActive = IsAlarmActive_(alarmInfo);
        }

        private bool IsAlarmActive_(App.IAlarmInfo alarm)
        {
            // Only ALARM_Multiple counts as active; every other state sets IsActive to false.
            return alarm.State == GuiClr.App.AlarmState.ALARM_Multiple;
        }

        private string LoadDetailsBasedOnAlarmInfo_(App.IAlarmInfo alarm)
        {
            var details = alarm.Name;
            // States without a case keep the bare alarm name; an acknowledged alarm named Door
            // becomes Door followed by " - " and the localized acknowledged text.
            switch (alarm.State)
            {
                case GuiClr.App.AlarmState.ALARM_Acknowledged:
                    details += " - " + (string)EagleClr.Localization.GetString("AlarmStatusAcknowledged");
                    break;
                case GuiClr.App.AlarmState.ALARM_Assigned:
                    details += " - " + (string)(EagleClr.Localization.GetString("AlarmStatusAssigned") % alarm.LastUserName);
                    break;
                case GuiClr.App.AlarmState.ALARM_Purged:
                    details += " - " + (string)EagleClr.Localization.GetString("EventAlarmPurgedShort");
                    break;
            }

            return details;
        }
    }
}
