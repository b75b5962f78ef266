// Stand-in for the native client engine's alarm sync behind the SystemCatalog's alarm store (the
// engine is a host program that is not rebuilt here; see README). The engine kept each logged-in
// site's alarms in step with its server over its own connection and reported every change to the
// store. The server stand-in answers that list at GET /engine/alarms (stubs/Server/AlarmsService.cs,
// from site.json's "alarms" and the acknowledgements, claims and purges 017 sent it): while a site is
// logged in this stand-in reads it from the site's first server when the login comes in and every
// two seconds after, and reports the alarms that came, changed or went; a logout takes them out.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using EagleClr;
using Newtonsoft.Json.Linq;

namespace GuiClr.App
{
    public partial class ClusterManager
    {
        private readonly Dictionary<ClusterGid, AlarmSync> m_alarmSyncs = new Dictionary<ClusterGid, AlarmSync>();

        /// <summary>
        /// Starts the site's alarm sync on a login and ends it, taking its alarms out, on a logout.
        /// </summary>
        private void SyncAlarms_(ClusterGid clusterGid, JObject site, List<ServerInfo> servers, bool bIsLoggedIn)
        {
            lock (m_alarmSyncs)
            {
                AlarmSync old;
                if (m_alarmSyncs.TryGetValue(clusterGid, out old))
                {
                    m_alarmSyncs.Remove(clusterGid);
                    old.Dispose();
                }
                IAppEndpoint endpoint = servers.FirstOrDefault()?.SecureEndpoints.FirstOrDefault();
                if (bIsLoggedIn && endpoint != null)
                    m_alarmSyncs[clusterGid] = new AlarmSync(clusterGid, site, new Uri(endpoint.ToUri(), "/engine/alarms"));
            }
        }

        /// <summary>
        /// One site's alarm list: read from the server, compared with what was reported last, and
        /// the differences reported to the catalog on the thread that logged in (its
        /// synchronization context, when it has one).
        /// </summary>
        internal sealed class AlarmSync : IDisposable
        {
            private readonly ClusterGid m_clusterGid;
            private readonly JObject m_site;
            private readonly Uri m_uri;
            private readonly SynchronizationContext m_context = SynchronizationContext.Current;
            private readonly Dictionary<Guid, KeyValuePair<string, IAlarmInfo>> m_reported = new Dictionary<Guid, KeyValuePair<string, IAlarmInfo>>();
            private readonly Dictionary<Guid, AlarmGid> m_ids = new Dictionary<Guid, AlarmGid>();
            private readonly Timer m_timer;
            private bool m_bDisposed;

            public AlarmSync(ClusterGid clusterGid, JObject site, Uri uri)
            {
                m_clusterGid = clusterGid;
                m_site = site;
                m_uri = uri;
                Poll();
                m_timer = new Timer(_ => Poll(), null, 2000, 2000);
            }

            /// <summary>
            /// Reads the list once and reports what changed since the last read. A server that
            /// does not answer leaves the alarms as last reported.
            /// </summary>
            public void Poll()
            {
                JArray list;
                try
                {
                    using (var client = new WebClient())
                        list = JArray.Parse(client.DownloadString(m_uri));
                }
                catch (WebException)
                {
                    return;
                }

                lock (m_reported)
                {
                    if (m_bDisposed)
                        return;
                    var added = new List<IAlarmInfo>();
                    var updated = new List<IAlarmInfo>();
                    var seen = new HashSet<Guid>();
                    foreach (JObject alarm in list)
                    {
                        Guid id = (Guid)alarm["Id"];
                        string stamp = alarm.ToString(Newtonsoft.Json.Formatting.None);
                        seen.Add(id);
                        KeyValuePair<string, IAlarmInfo> last;
                        bool bKnown = m_reported.TryGetValue(id, out last);
                        if (bKnown && last.Key == stamp)
                            continue;
                        IAlarmInfo info = new AlarmInfo(Id_(id), alarm, m_site, m_clusterGid);
                        m_reported[id] = new KeyValuePair<string, IAlarmInfo>(stamp, info);
                        (bKnown ? updated : added).Add(info);
                    }
                    List<Guid> gone = m_reported.Keys.Where(id => !seen.Contains(id)).ToList();
                    gone.ForEach(id => m_reported.Remove(id));
                    Report_(added, updated, gone.Select(Id_).ToList());
                }
            }

            public void Dispose()
            {
                m_timer?.Dispose();
                lock (m_reported)
                {
                    m_bDisposed = true;
                    Report_(new List<IAlarmInfo>(), new List<IAlarmInfo>(), m_reported.Keys.Select(Id_).ToList());
                    m_reported.Clear();
                }
            }

            private AlarmGid Id_(Guid id)
            {
                AlarmGid gid;
                if (!m_ids.TryGetValue(id, out gid))
                    m_ids[id] = gid = new AlarmGid(new Uuid(id), m_clusterGid);
                return gid;
            }

            private void Report_(List<IAlarmInfo> added, List<IAlarmInfo> updated, List<AlarmGid> removed)
            {
                if (added.Count == 0 && updated.Count == 0 && removed.Count == 0)
                    return;
                var catalog = (SystemCatalog)GuiManagerBase.Instance.SystemCatalog;
                SendOrPostCallback report = _ => catalog.ReportAlarms_(added.Concat(updated).ToList(), added, updated, removed);
                if (m_context != null)
                    m_context.Post(report, null);
                else
                    report(null);
            }
        }
    }

    public partial class SystemCatalog
    {
        /// <summary>
        /// Hands one batch of the engine's alarm changes to the alarm store.
        /// </summary>
        internal void ReportAlarms_(List<IAlarmInfo> addedOrUpdated, List<IAlarmInfo> added, List<IAlarmInfo> updated, List<AlarmGid> removed)
        {
            m_alarms.Notify(addedOrUpdated, added, updated, removed);
        }
    }

    public partial class AlarmInfo
    {
        /// <summary>
        /// An alarm as the server lists it: its state by name, its last user, its cameras (ids of
        /// the site's cameras, under their servers) and the users or groups it is shown to.
        /// </summary>
        internal unsafe AlarmInfo(AlarmGid id, JObject alarm, JObject site, ClusterGid clusterGid) : this((NativeLayouts.OpaqueBlock16_089*)null)
        {
            m_alarmGid = id;
            m_name = (string)alarm["Name"];
            m_alarmPriority = (byte)(int)alarm["Priority"];
            m_bNoteRequired = (bool)alarm["NoteRequired"];
            m_alarmType = AlarmType.Normal;
            m_state = (AlarmState)Enum.Parse(typeof(AlarmState), (string)alarm["State"]);
            m_timeOfLastStateChange = (DateTime)alarm["LastChange"];
            m_lastUserName = (string)alarm["LastUserName"];
            Guid lastUser = (Guid)alarm["LastUserId"];
            m_lastUserId = lastUser == Guid.Empty ? null : new UserGid(new Uuid(lastUser), clusterGid);
            foreach (Guid cameraId in alarm["Cameras"].Select(c => (Guid)c))
            {
                JToken camera = site["cameras"].FirstOrDefault(c => (Guid)c["id"] == cameraId);
                if (camera != null)
                    m_associatedCameras.Add(ClusterManager.SiteDeviceGid_(site, camera, cameraId));
            }
            m_associatedClients.AddRange(alarm["Clients"].Select(c => new Uuid((Guid)c)));
            m_activationTimes.AddRange(alarm["Activated"].Select(t => (DateTime)t));
        }
    }
}
