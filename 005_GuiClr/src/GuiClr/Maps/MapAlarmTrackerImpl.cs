/*
 * Keeps map device icons and map icons flashing while the current user has live alarms on them.
 * Alarm catalog events activate or deactivate alarms. Activating an alarm queues it under each of
 * its cameras in a priority-sorted multimap. The first alarm on a camera turns flashing on for
 * that camera's device objects and for every map found above it in a child-to-parent index built
 * from map catalog events. Objects registered later through AddDevice and AddMap take the current
 * state, and Activate on a device object acknowledges one of its queued alarms.
 */
using System.Collections.Generic;
using System.Linq;
using EagleCs;
using GuiClr.App;
using GuiClr.WpfBase.Enums;

namespace GuiClr.Maps
{
    public class MapAlarmTrackerImpl : MapAlarmTracker
    {
        /// <summary>
        /// The new instance is kept reachable only through the catalog event handlers its
        /// constructor subscribes, so the discarded reference does not end tracking.
        /// </summary>
        public static void Create()
        {
            var _ = new MapAlarmTrackerImpl();
        }

        /// <summary>
        /// Requires GuiManager.Instance.SystemCatalog to be non-null here, since subscribing on a
        /// null catalog throws.
        /// </summary>
        private MapAlarmTrackerImpl()
        {
            GuiManager.Instance.SystemCatalog.AlarmInfosChanged += OnAlarmsChanged_;
            GuiManager.Instance.SystemCatalog.MapsChanged += OnMapsChanged_;
        }

        /// <summary>
        /// Handlers are detached only on an explicit dispose (value true), and only when a catalog
        /// still exists.
        /// </summary>
        protected override void Dispose(bool value)
        {
            if (value)
            {
                var catalog = GuiManager.Instance.SystemCatalog;
                if (catalog != null)
                {
                    catalog.AlarmInfosChanged -= OnAlarmsChanged_;
                    catalog.MapsChanged -= OnMapsChanged_;
                }
            }

            base.Dispose(value);
        }

        /// <summary>
        /// Only alarms the user is registered with are considered. StartVideoCommand always
        /// activates. StartUI activates only when the local user id for the alarm's cluster equals
        /// LastUserId. Every other state deactivates. Removed ids are deactivated unconditionally,
        /// which is a no-op for ids never activated.
        /// </summary>
        private void OnAlarmsChanged_(IEnumerable<IAlarmInfo> updated, IEnumerable<AlarmGid> removed)
        {
            foreach (var alarm in updated.Where(a => GuiManager.Instance.AlarmManager.IsUserRegisteredWithAlarm(a.Id)))
            {
                var localUser = GuiManager.Instance.PermissionsManager.GetUserId(alarm.Id.ToClusterGid);
                
                if (alarm.State != AlarmState.StartVideoCommand && alarm.State != AlarmState.StartUI)
                {
                    DeactivateAlarm_(alarm.Id);
                }
                else if (localUser != alarm.LastUserId && alarm.State == AlarmState.StartUI)
                {
                    DeactivateAlarm_(alarm.Id);
                }
                else
                {
                    ActivateAlarm_(alarm);
                }
            }

            foreach (var alarm in removed)
            {
                DeactivateAlarm_(alarm);
            }
        }

        private void ActivateAlarm_(IAlarmInfo alarm)
        {
            // Makes activation idempotent, so repeated catalog updates never queue the same alarm
            // twice on a camera.
            if (m_activeAlarms.ContainsKey(alarm.Id))
            {
                return;
            }

            foreach (var cameraId in AlarmCameras_(alarm))
            {
                // Checked before Add, so flashing is switched on only when a camera's queue goes
                // from empty to one alarm.
                var firstAlarm = !m_deviceAlarmQueues.ContainsKey(cameraId);
                m_deviceAlarmQueues.Add(cameraId, alarm);

                if (firstAlarm)
                {
                    SetFlashing_(cameraId, true);
                }
            }

            // The stored instance is what DeactivateAlarm_ later uses to find the cameras and the
            // queue entries to remove.
            m_activeAlarms[alarm.Id] = alarm;
        }

        private void DeactivateAlarm_(AlarmGid alarmId)
        {
            IAlarmInfo alarm;
            if (!m_activeAlarms.TryGetValue(alarmId, out alarm))
            {
                return;
            }

            // The same cameras that were queued on activation are removed here.
            foreach (var cameraId in AlarmCameras_(alarm))
            {
                m_deviceAlarmQueues.Remove(cameraId, alarm);
                // A camera stops flashing only when its last queued alarm leaves; with two alarms
                // on one camera, clearing the first changes nothing.
                if (!m_deviceAlarmQueues.ContainsKey(cameraId))
                {
                    SetFlashing_(cameraId, false);
                }
            }

            m_activeAlarms.Remove(alarmId);
        }

        /// <summary>
        /// Face-match start events flash only the single device that raised them; any other alarm
        /// flashes all its associated cameras.
        /// </summary>
        private static IEnumerable<DeviceGid> AlarmCameras_(IAlarmInfo alarm)
        {
            if (alarm.Event is IEventDeviceFaceMatchStart fmEvent)
            {
                return new List<DeviceGid> { fmEvent.DeviceGid };
            }

            return alarm.AssociatedCameras;
        }

        /// <summary>
        /// Device objects are set directly, then every map above the device is added to or removed
        /// from m_mapAlarmCounts once per call. Map objects change only when Add or Remove returns
        /// true. Because on and off calls come in pairs per camera, two alarmed cameras on one map
        /// each add a reference, and clearing one leaves the map as it was.
        /// </summary>
        private void SetFlashing_(DeviceGid device, bool bFlashing)
        {
            foreach (var deviceObj in m_deviceObjects[device])
            {
                deviceObj.Flashing = bFlashing;
            }

            var ancestors = new HashSet<MapGid>();
            CollectMapAncestors_(device, ancestors);
            foreach (var ancestor in ancestors)
            {
                if (bFlashing && m_mapAlarmCounts.Add(ancestor))
                {
                    foreach (var mapObj in m_mapObjects[ancestor])
                    {
                        mapObj.Flashing = true;
                    }
                }
                else if (!bFlashing && m_mapAlarmCounts.Remove(ancestor))
                {
                    foreach (var mapObj in m_mapObjects[ancestor])
                    {
                        mapObj.Flashing = false;
                    }
                }
            }
        }

        /// <summary>
        /// The result set doubles as the visited set, so a map reachable by several paths is
        /// counted once and a cycle such as A in B, B in A stops after both are collected.
        /// </summary>
        private void CollectMapAncestors_(Gid id, HashSet<MapGid> ancestors)
        {
            foreach (var map in m_mapAncestors[id])
            {
                if (!ancestors.Contains(map))
                {
                    ancestors.Add(map);
                    CollectMapAncestors_(map, ancestors);
                }
            }
        }

        /// <summary>
        /// Keeps m_mapAncestors in step with each map's child list by diffing against the last
        /// stored set. It does not recompute flashing that was already applied.
        /// </summary>
        private void OnMapsChanged_(IEnumerable<MapInfo> updated, IEnumerable<MapGid> removed)
        {
            foreach (var map in updated)
            {
                var newSet = new HashSet<Gid>(map.Children);

                if (m_mapChildren.TryGetValue(map.Id, out var oldSet))
                {
                    var added = new HashSet<Gid>(newSet);
                    added.ExceptWith(oldSet);
                    
                    // oldSet is reduced in place to the children that disappeared; this is
                    // harmless because the map's entry is replaced with newSet below.
                    oldSet.ExceptWith(map.Children);

                    foreach (var item in oldSet)
                    {
                        m_mapAncestors.Remove(item, map.Id);
                    }

                    foreach (var item in added)
                    {
                        m_mapAncestors.Add(item, map.Id);
                    }
                }
                else
                {
                    foreach (var child in map.Children)
                    {
                        m_mapAncestors.Add(child, map.Id);
                    }
                }

                m_mapChildren[map.Id] = newSet;
            }

            // Unknown ids are ignored; a known map is unlinked as the parent of each of its
            // recorded children.
            foreach (var map in removed)
            {
                if (m_mapChildren.TryGetValue(map, out var children))
                {
                    foreach (var child in children)
                    {
                        m_mapAncestors.Remove(child, map);
                    }

                    m_mapChildren.Remove(map);
                }
            }
        }

        public override void AddDevice(MapObjectDevice device)
        {
            m_deviceObjects.Add(device.Id, device);
            // A device object added while an alarm is already queued for it starts flashing
            // immediately.
            device.Flashing = m_deviceAlarmQueues.ContainsKey(device.Id);
        }

        public override void RemoveDevice(MapObjectDevice device)
        {
            m_deviceObjects.Remove(device.Id, device);
        }

        public override void AddMap(MapObjectMap map)
        {
            m_mapObjects.Add(map.Id, map);
            // Same as for devices: a map object starts flashing if the map already holds alarm
            // references.
            map.Flashing = m_mapAlarmCounts.Contains(map.Id);
        }

        public override void RemoveMap(MapObjectMap map)
        {
            m_mapObjects.Remove(map.Id, map);
        }

        /// <summary>
        /// Acknowledges the first alarm the sorted queue yields for this device. That removes it
        /// from all of its cameras, not just this one, and the acknowledgement is recorded. The
        /// method returns false both when there is nothing to acknowledge and after acknowledging.
        /// </summary>
        public override bool Activate(MapObjectDevice obj, MapView view)
        {
            var alarm = m_deviceAlarmQueues[obj.Id].FirstOrDefault();
            if (alarm == null)
            {
                return false;
            }

            DeactivateAlarm_(alarm.Id);

            GuiManager.Instance.DataTrackingFacade.RecordEvent(DataTrackingActions.AlarmMapAcknowledge);

            return false;
        }

        /// <summary>
        /// An alarm id is present exactly while that alarm is queued on its cameras.
        /// </summary>
        private Dictionary<AlarmGid, IAlarmInfo> m_activeAlarms = new Dictionary<AlarmGid, IAlarmInfo>();
        /// <summary>
        /// The last known child set per map, used only for diffing in OnMapsChanged_.
        /// </summary>
        private Dictionary<MapGid, HashSet<Gid>> m_mapChildren = new Dictionary<MapGid, HashSet<Gid>>();
        /// <summary>
        /// Several on-screen objects can share one device id, so each is updated.
        /// </summary>
        private MultiMap<DeviceGid, MapObjectDevice> m_deviceObjects = new MultiMap<DeviceGid, MapObjectDevice>();
        private MultiMap<MapGid, MapObjectMap> m_mapObjects = new MultiMap<MapGid, MapObjectMap>();
        /// <summary>
        /// Maps child gid, device or map alike, to the maps that list it as a child.
        /// </summary>
        private HashMultiMap<Gid, MapGid> m_mapAncestors = new HashMultiMap<Gid, MapGid>();
        private SortedMultiMap<DeviceGid, IAlarmInfo> m_deviceAlarmQueues = new SortedMultiMap<DeviceGid, IAlarmInfo>(new AlarmComparer());
        private ReferenceCountSet<MapGid> m_mapAlarmCounts = new ReferenceCountSet<MapGid>();
        
        private class AlarmComparer : IComparer<IAlarmInfo>
        {
            public int Compare(IAlarmInfo lhs, IAlarmInfo rhs)
            {
                // Ensure that lower alarm priorities get inserted first;
                // when enumerating, this property will guarantee that
                // the highest priority alarms appear first.
                var result = 0;

                // For equal priorities, the earlier TimeOfLastStateChange compares lower; equal
                // priority and equal time compare as 0.
                if (lhs.Priority == rhs.Priority)
                {
                    result = System.DateTime.Compare(lhs.TimeOfLastStateChange, rhs.TimeOfLastStateChange);
                }
                else
                {
                    // Different priorities never compare as 0: priority 3 against 5 gives -1, and
                    // 5 against 3 gives 1.
                    result = lhs.Priority >= rhs.Priority ? 1 : -1;
                }

                return result;
            }
        }
    }
}
