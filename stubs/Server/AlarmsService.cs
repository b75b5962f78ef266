// Stand-in for the site's server: the PbRpc "Alarms" service that 017 sends, over the site's alarms
// (site.json "alarms"), keeping each alarm's state, last user and note in memory; and the alarm list
// that the native engine kept in step with the server over its own connection, which no file here
// speaks: GET /engine/alarms answers it as JSON for the engine stand-in (stubs/Engine).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Pb.Rpc.Client.SvcAlarms;

namespace Server
{
    public class AlarmsService
    {
        /// <summary>An alarm of the site file: its id, name, priority (1 the highest), cameras, the
        /// users or groups it is shown to, its activation times and whether an acknowledgement needs a note.</summary>
        public class SiteAlarm
        {
            public Guid Id { get; set; }
            public string Name { get; set; }
            public int Priority { get; set; }
            public bool NoteRequired { get; set; }
            public List<Guid> Cameras { get; set; } = new List<Guid>();
            public List<Guid> Clients { get; set; } = new List<Guid>();
            public List<DateTime> Activated { get; set; } = new List<DateTime>();
        }

        public class Alarm
        {
            public bool Acknowledged;
            public string Notes;
            public Guid AssignedTo;
            public SiteAlarm Site;
            public Guid LastUserId;
            public string LastUserName;
            public DateTime LastChange;
        }

        public AlarmsService(SiteServer server)
        {
            foreach (var alarm in server.Site.Alarms)
                Alarms[SiteServer.Hex(alarm.Id.ToByteArray())] = new Alarm { Site = alarm, LastChange = alarm.Activated.DefaultIfEmpty(DateTime.UtcNow).Max() };
        }

        /// <summary>Alarms by their id in hex (the client's byte order); the site's from the start,
        /// any other from the first call that names it, until purged.</summary>
        public ConcurrentDictionary<string, Alarm> Alarms { get; } = new ConcurrentDictionary<string, Alarm>();

        private Alarm Get_(Call call, byte[] alarmId)
        {
            call.RequireSession();
            if (alarmId == null || alarmId.Length != 16) throw new RpcError(RpcError.NotFound, "bad alarm id");
            return Alarms.GetOrAdd(SiteServer.Hex(alarmId), _ => new Alarm());
        }

        private static void Changed_(Call call, Alarm alarm)
        {
            alarm.LastUserId = call.Session.User?.Id ?? Guid.Empty;
            alarm.LastUserName = call.Session.User?.Name;
            alarm.LastChange = DateTime.UtcNow;
        }

        public AcknowledgeAlarmRsp AcknowledgeAlarm(Call call, AcknowledgeAlarmReq req)
        {
            var alarm = Get_(call, req.alarm_id);
            alarm.Acknowledged = true;
            alarm.Notes = req.notes;
            Changed_(call, alarm);
            return new AcknowledgeAlarmRsp();
        }

        public AssignAlarmRsp AssignAlarm(Call call, AssignAlarmReq req)
        {
            var alarm = Get_(call, req.alarm_id);
            alarm.AssignedTo = new Guid(req.user_id ?? new byte[16]);
            Changed_(call, alarm);
            return new AssignAlarmRsp();
        }

        public UnassignAlarmRsp UnassignAlarm(Call call, UnassignAlarmReq req)
        {
            var alarm = Get_(call, req.alarm_id);
            alarm.AssignedTo = Guid.Empty;
            Changed_(call, alarm);
            return new UnassignAlarmRsp();
        }

        public PurgeAlarmRsp PurgeAlarm(Call call, PurgeAlarmReq req)
        {
            call.RequireSession();
            if (!Alarms.TryRemove(SiteServer.Hex(req.alarm_id), out _)) throw new RpcError(RpcError.NotFound, "no such alarm");
            return new PurgeAlarmRsp();
        }

        /// <summary>
        /// GET /engine/alarms: the site's alarms not purged, each with its state as 023's AlarmState
        /// names it (Ack once acknowledged, else Assigned while someone holds it, else Active).
        /// </summary>
        public void HandleEngineSync(HttpListenerContext ctx)
        {
            var list = Alarms.Values.Where(a => a.Site != null).Select(a => new
            {
                a.Site.Id, a.Site.Name, a.Site.Priority, a.Site.NoteRequired, a.Site.Cameras, a.Site.Clients, a.Site.Activated,
                State = a.Acknowledged ? "Ack" : a.AssignedTo != Guid.Empty ? "Assigned" : "Active",
                a.LastUserId, a.LastUserName, a.LastChange, a.Notes
            }).ToList();
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(list));
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
