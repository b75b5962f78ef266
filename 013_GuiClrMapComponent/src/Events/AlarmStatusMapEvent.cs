/*
 * Map event that pairs one alarm's status with one device. GetPayload wraps the stored alarm info
 * in alarm-details JSON, attaches the device gid, and builds new payload objects on every call.
 */
using GuiClr.App;
using GuiClr.MapComponent.Parser.Interfaces.Json;
using GuiClr.MapComponent.Parser.Json;

namespace GuiClr.MapComponent.Events
{
    public class AlarmStatusMapEvent : MapEventBase, IAlarmStatusMapEvent
    {
        #region Constructor

        public AlarmStatusMapEvent(IAlarmInfo info, DeviceGid device)
        {
            m_alarmInfo = info;
            m_deviceGid = device;
        }

        #endregion

        #region Public Methods

        public override IJsonEntityEvent GetPayload()
        {
            var details = new JsonEntityAlarmDetails(m_alarmInfo);
            var jsonEvent = new JsonEntityEvent(m_deviceGid, details);
            return jsonEvent;
        }

        #endregion

        #region Private Fields

        private readonly IAlarmInfo m_alarmInfo;

        #endregion
    }
}
