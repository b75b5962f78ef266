// Stand-in for the native client engine's event-audit query (the engine is a host program that is
// not rebuilt here; see README). It takes the filters and the query calls, keeps the query state and
// raises the callbacks the managed code waits for. The servers' audit log of recorded video viewed
// is, here, what this client viewed: the spans its playback groups played (StreamGroupVC) and the
// clips its export jobs read (ExportJobNativeImpl), each under the user signed in to the camera's
// site, at the time viewed. A query keeps those of the given sites viewed in the range that pass the
// filters. Its door events (034's identity search) are the site file's cardholders' door uses
// ("identities": "doorUses" door, time, granted) on a queried site in the range that pass the filters.
using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App;
using Newtonsoft.Json.Linq;

namespace GuiClr.Audit
{
    public class EventAuditVC : IDisposable
    {
        private static readonly List<Tuple<UserGid, DateTime, VideoAccessEvent>> ms_accesses = new List<Tuple<UserGid, DateTime, VideoAccessEvent>>();
        private readonly List<VideoAccessEvent> m_events = new List<VideoAccessEvent>();
        private readonly List<DoorEvent> m_doorEvents = new List<DoorEvent>();
        private int m_refCount;
        private bool m_isQuerying;
        private bool m_bSortAscending = true;

        public event GuiClr.BoolHandler QueryingChanged;
        public event GuiClr.VoidHandler EventCountChanged;
        public event GuiClr.VoidHandler ViewedEventsChanged;
        /// <summary>
        /// A query the engine could not run (034's door event search hears it); this stand-in
        /// runs every query.
        /// </summary>
        public event GuiClr.SysStringHandler Error;

        public IEnumerable<EventType> FilteredTypes { get; set; }
        public IEnumerable<Gid> FilteredObjects { get; set; }
        public IEnumerable<Gid> FilteredUser { get; set; }
        public bool Disposed { get; private set; }

        public bool IsQuerying
        {
            get { return m_isQuerying; }
        }

        public uint EventCount
        {
            get { return (uint)(m_events.Count + m_doorEvents.Count); }
        }

        public int IncreaseRefCount()
        {
            return ++m_refCount;
        }

        public void DecreaseRefCount()
        {
            if (--m_refCount <= 0)
                Dispose();
        }

        public void Clear()
        {
            m_events.Clear();
            m_doorEvents.Clear();
            RaiseVoid_(EventCountChanged);
        }

        /// <summary>
        /// Runs the query over the given sites and time range: querying goes on, the count is
        /// reported, and querying goes off.
        /// </summary>
        public void StartQuery(IEnumerable<ClusterGid> clusters, DateTime startTime, DateTime endTime)
        {
            if (Disposed)
                throw new ObjectDisposedException(GetType().Name);
            SetQuerying_(true);
            m_events.Clear();
            m_doorEvents.Clear();
            lock (ms_accesses)
                m_events.AddRange(from access in ms_accesses
                                  let e = access.Item3
                                  where clusters.Contains(e.DeviceId.ToClusterGid) && access.Item2 >= startTime.ToUniversalTime() && access.Item2 <= endTime.ToUniversalTime()
                                      && (FilteredTypes == null || FilteredTypes.Contains(EventType.UserAccessVideoRecorded))
                                      && (FilteredObjects == null || FilteredObjects.Any(o => o.Equals(e.DeviceId) || o.Equals(e.DeviceId.ToRootDeviceGid) || o.Equals(e.DeviceId.ToClusterGid)))
                                      && (FilteredUser == null || FilteredUser.Contains(access.Item1))
                                  select new VideoAccessEvent(e.DeviceId, e.StartTime, e.EndTime));
            m_doorEvents.AddRange(m_bSortAscending ? SiteDoorUses_(clusters, startTime, endTime).OrderBy(d => d.Timestamp) : SiteDoorUses_(clusters, startTime, endTime).OrderByDescending(d => d.Timestamp));
            RaiseVoid_(EventCountChanged);
            SetQuerying_(false);
        }

        /// <summary>
        /// Logs that this client viewed the camera's recorded video over the span now, as the user
        /// signed in to the camera's site.
        /// </summary>
        internal static void RecordAccess_(DeviceGid device, DateTime startTime, DateTime endTime)
        {
            UserGid user = GuiManagerBase.Instance?.LoginManager.GetLoginSessionInfo(device.ToClusterGid)?.UserId;
            lock (ms_accesses)
                ms_accesses.Add(Tuple.Create(user, DateTime.UtcNow, new VideoAccessEvent(device, startTime, endTime)));
        }

        public void CancelQuery()
        {
            if (m_isQuerying)
                SetQuerying_(false);
        }

        /// <summary>
        /// Sorts the video events by the key; door events come by time in the direction asked.
        /// </summary>
        public void Sort(EventSortType sortType, bool bSortAscending)
        {
            m_bSortAscending = bSortAscending;
            Func<VideoAccessEvent, object> key;
            switch (sortType)
            {
                case EventSortType.VideoEndTime: key = e => e.EndTime; break;
                case EventSortType.Device: key = e => e.DeviceId == null ? string.Empty : e.DeviceId.ToString(); break;
                default: key = e => e.StartTime; break;
            }
            var sorted = (bSortAscending ? m_events.OrderBy(key) : m_events.OrderByDescending(key)).ToList();
            m_events.Clear();
            m_events.AddRange(sorted);
            RaiseVoid_(ViewedEventsChanged);
        }

        /// <summary>
        /// The events from first to last, both inclusive, clipped to what the query found.
        /// </summary>
        public List<VideoAccessEvent> GetVideoEvents(uint first, uint last)
        {
            var result = new List<VideoAccessEvent>();
            for (long i = first; i <= last && i < m_events.Count; i++)
                result.Add(m_events[(int)i]);
            return result;
        }

        /// <summary>
        /// The door events (034's identity search) from first to last, both inclusive, clipped to
        /// what the query found.
        /// </summary>
        public List<DoorEvent> GetDoorEvents(uint first, uint last)
        {
            var result = new List<DoorEvent>();
            for (long i = first; i <= last && i < m_doorEvents.Count; i++)
                result.Add(m_doorEvents[(int)i]);
            return result;
        }

        public void Dispose()
        {
            Disposed = true;
        }

        /// <summary>
        /// The site's cardholders' door uses in the range passing the filters, if the site is queried:
        /// a granted use is ACSAccessGranted, a refused one ACSDenialNoEntryAllowed; its details the door's name.
        /// </summary>
        private IEnumerable<DoorEvent> SiteDoorUses_(IEnumerable<ClusterGid> clusters, DateTime startTime, DateTime endTime)
        {
            JObject site = ClusterManager.LoadSite_();
            ClusterGid cluster = site == null ? null : clusters.FirstOrDefault(c => Guid.Parse(c.GidAsString) == (Guid)site["cluster"]["id"]);
            if (cluster == null)
                return new DoorEvent[0];
            return from i in site["identities"] ?? new JArray()
                   let root = new AccessControlGid(new Uuid((Guid)i["controller"]), cluster, null)
                   let user = new AccessControlGid(new Uuid((Guid)i["id"]), cluster, root)
                   from use in i["doorUses"] ?? new JArray()
                   let door = new AccessControlGid(new Uuid((Guid)use["door"]), cluster, root)
                   let time = (DateTime)use["time"]
                   let type = (bool)use["granted"] ? EventType.ACSAccessGranted : EventType.ACSDenialNoEntryAllowed
                   where time >= startTime.ToUniversalTime() && time <= endTime.ToUniversalTime()
                       && (FilteredTypes == null || FilteredTypes.Contains(type))
                       && (FilteredObjects == null || FilteredObjects.Any(o => o.Equals(door)))
                       && (FilteredUser == null || FilteredUser.Any(u => u.Equals(user)))
                   select new DoorEvent
                   {
                       DoorId = door, UserId = user, FirstName = (string)i["firstName"], LastName = (string)i["lastName"], Timestamp = time, CardNumber = (string)i["card"],
                       EventDetails = (string)site["doors"].First(d => (Guid)d["id"] == (Guid)use["door"])["name"], WasAccessGranted = (bool)use["granted"],
                   };
        }

        private void SetQuerying_(bool bIsQuerying)
        {
            m_isQuerying = bIsQuerying;
            var handler = QueryingChanged;
            if (handler != null)
                handler(bIsQuerying);
        }

        private static void RaiseVoid_(GuiClr.VoidHandler handler)
        {
            if (handler != null)
                handler();
        }
    }

    /// <summary>
    /// One door access event as the engine reports it: the door, the cardholder, the time and
    /// whether access was granted.
    /// </summary>
    public class DoorEvent
    {
        public AccessControlGid DoorId { get; set; }
        public AccessControlGid UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime Timestamp { get; set; }
        public string CardNumber { get; set; }
        public string EventDetails { get; set; }
        public bool WasAccessGranted { get; set; }
    }
}
