/*
 * Turns newly added alarm infos from the system catalog into per-camera map events, but only for
 * alarms the current user is registered with. The constructor subscribes to AlarmInfosChanged on
 * the GuiManager singleton's catalog. Each resulting event goes to the receiver proxy, and the map
 * tree mediator is told whether the camera's alarm is active. Dispose must run to unsubscribe.
 */
using GuiClr.App;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.MapComponent.Events
{
    /// <summary>
    ///  Responsible for handling the notification of devices when an alarm is in an alarming/clear/ack state
    /// </summary>
    public class AlarmStatusEventHandler : MapEventHandler<IAlarmStatusMapEvent>
    {
        #region Constructors

        public AlarmStatusEventHandler(IMapEventsReceiverProxy receiverProxy, IMapEventFactory mapEventFactory)
            : base(receiverProxy, mapEventFactory)
        {
            GuiManager.Instance.SystemCatalog.AlarmInfosChanged += OnAlarmInfosChanged_;
        }

        #endregion

        #region Event Handlers

        private void OnAlarmInfosChanged_(IEnumerable<IAlarmInfo> addedLinks, IEnumerable<AlarmGid> removedLinks)
        {
            // Where is lazy, so the registration check runs for each alarm as the loop below
            // enumerates it.
            var alarmsRelatedToUser = addedLinks.Where((alarm) => GuiManager.Instance.AlarmManager.IsUserRegisteredWithAlarm(alarm.Id));

            foreach (var alarm in alarmsRelatedToUser)
            {
                // Each associated camera gets its own event and its own tree notification, so an
                // alarm with three cameras yields three of each. The tree receives true only for
                // Active; every other state passes false.
                foreach (var camera in alarm.AssociatedCameras)
                {
                    var alarmMapEvent = m_mapEventFactory.CreateAlarmStatusMapEvent(alarm, camera);
                    NotifyMapEventsReceiverProxy(alarmMapEvent);
                    m_mapTreeMediator?.NotifyOfAlarmEventForDevice(camera.ToRootDeviceGid, (alarm.State == AlarmState.Active));
                }
            }
        }

        #endregion

        #region Overrides

        public override void Dispose()
        {
            // The catalog is reached through a singleton, so it keeps a reference to this handler
            // until the event is unsubscribed here.
            GuiManager.Instance.SystemCatalog.AlarmInfosChanged -= OnAlarmInfosChanged_;
            m_mapReceiverProxy = null;
            m_mapEventFactory = null;
        }

        #endregion
    }
}
