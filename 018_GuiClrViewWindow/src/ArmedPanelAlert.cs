/*
 * Adapts alarms and open-live requests to IPanelAlert so an armed panel can list, rank and
 * acknowledge them the same way. The alarm variants wrap an AlarmProxy built from GuiManager's
 * shared services and forward acknowledgement and disposal to it. The open-live variant is keyed
 * by a device and removes itself through its manager when acknowledged.
 */
using System;
using GuiClr.App;
using GuiClr.Bookmarks;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Armed panel alert intended to be used with motion, analytic, digital-input, custom-input alarms.
    /// </summary>
    class ArmedPanelAlertAlarm : IPanelAlert
    {
        public ArmedPanelAlertAlarm(IAlarmInfo alarm)
        {
            // The proxy supplies the id, name, devices, priority and last state-change time read
            // by the properties below.
            m_alarm = new AlarmProxy(new AlarmAcknowledgeFactory(), alarm, GuiManager.Instance.AlarmManager,
                new BookmarkService(), GuiManager.Instance.ClientSettingsManager, GuiManager.Instance.ExportManager,
                GuiManager.Instance, GuiManager.Instance.PermissionsManager,
                new StreamGroupVC(StreamMode.Mixed), GuiManager.Instance.SystemCatalog, false);
        }
        public Gid Id { get { return m_alarm.Id; } }
        public PanelAlertType Type { get { return PanelAlertType.Alarm; } }
        public string Title { get { return m_alarm.Name; } }
        public System.Collections.Generic.IEnumerable<DeviceGid> AssociatedDevices { get { return m_alarm.Devices; } }
        /// <summary>
        /// Convert.ToByte throws on a priority outside 0 to 255 rather than clamping it.
        /// </summary>
        public byte Priority { get { return Convert.ToByte(m_alarm.Priority); } }
        public DateTime TriggerTimestamp { get { return m_alarm.TimeOfLastStateChange; } }
        public ArmedPanelAlertAcknowledgeMode AcknowledgeMode { get { return ArmedPanelAlertAcknowledgeMode.Normal; } }

        public void Acknowledge()
        {
            m_alarm.Acknowledge();
        }
        public void Dispose()
        {
            m_alarm.Dispose();
        }

        AlarmProxy m_alarm;
    }

    class ArmedPanelFaceMatchAlertAlarm : ArmedPanelAlertAlarm, IFaceMatchPanelAlert
    {
        public ArmedPanelFaceMatchAlertAlarm(IAlarmInfo alarm, IEventDeviceFaceMatchStart faceMatchEvent) : base(alarm)
        {
            FaceMatchEvent = faceMatchEvent;
        }

        /// <summary>
        /// Set once in the constructor and read-only after that.
        /// </summary>
        public IEventDeviceFaceMatchStart FaceMatchEvent { get; }
    }

    /// <summary>
    /// Armed panel alert intended to be used with open-live type alerts.
    /// </summary>
    class ArmedPanelAlertOpenLive : IPanelAlert
    {
        public ArmedPanelAlertOpenLive(DeviceGid device, ArmedPanelManager manager)
        {
            m_device = device;
            m_manager = manager;
            // Recorded in UTC when the alert is created and never updated afterwards.
            m_timestamp = DateTime.UtcNow;
        }

        public Gid Id { get { return m_device; } }
        public PanelAlertType Type { get { return PanelAlertType.OpenLive; } }
        public string Title { get { return null; } }
        public System.Collections.Generic.IEnumerable<DeviceGid> AssociatedDevices { get { return new DeviceGid[] { m_device }; } }
        /// <summary>
        /// Open-live alerts always take the highest value a byte priority allows.
        /// </summary>
        public byte Priority { get { return byte.MaxValue; } }
        public DateTime TriggerTimestamp { get { return m_timestamp; } }
        public ArmedPanelAlertAcknowledgeMode AcknowledgeMode { get { return ArmedPanelAlertAcknowledgeMode.Clear; } }

        public void Acknowledge()
        {
            // Acknowledging clears the alert by asking the manager to remove the entry for this
            // device.
            m_manager.RemoveAlert(m_device);
        }

        /// <summary>
        /// Nothing is owned by this alert, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        private DeviceGid m_device;
        private DateTime m_timestamp;
        private ArmedPanelManager m_manager;
    }
}
