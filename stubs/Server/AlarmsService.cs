// Stand-in for the site's server: the PbRpc "Alarms" service that 017 sends, keeping each alarm's
// acknowledgement and assignee in memory.
using System;
using System.Collections.Concurrent;
using Pb.Rpc.Client.SvcAlarms;

namespace Server
{
    public class AlarmsService
    {
        public class Alarm
        {
            public bool Acknowledged;
            public string Notes;
            public Guid AssignedTo;
        }

        public AlarmsService(SiteServer server) { }

        /// <summary>Alarms by their id in hex; an alarm is known from the first call that names it until purged.</summary>
        public ConcurrentDictionary<string, Alarm> Alarms { get; } = new ConcurrentDictionary<string, Alarm>();

        private Alarm Get_(Call call, byte[] alarmId)
        {
            call.RequireSession();
            if (alarmId == null || alarmId.Length != 16) throw new RpcError(RpcError.NotFound, "bad alarm id");
            return Alarms.GetOrAdd(SiteServer.Hex(alarmId), _ => new Alarm());
        }

        public AcknowledgeAlarmRsp AcknowledgeAlarm(Call call, AcknowledgeAlarmReq req)
        {
            var alarm = Get_(call, req.alarm_id);
            alarm.Acknowledged = true;
            alarm.Notes = req.notes;
            return new AcknowledgeAlarmRsp();
        }

        public AssignAlarmRsp AssignAlarm(Call call, AssignAlarmReq req)
        {
            Get_(call, req.alarm_id).AssignedTo = new Guid(req.user_id ?? new byte[16]);
            return new AssignAlarmRsp();
        }

        public UnassignAlarmRsp UnassignAlarm(Call call, UnassignAlarmReq req)
        {
            Get_(call, req.alarm_id).AssignedTo = Guid.Empty;
            return new UnassignAlarmRsp();
        }

        public PurgeAlarmRsp PurgeAlarm(Call call, PurgeAlarmReq req)
        {
            call.RequireSession();
            if (!Alarms.TryRemove(SiteServer.Hex(req.alarm_id), out _)) throw new RpcError(RpcError.NotFound, "no such alarm");
            return new PurgeAlarmRsp();
        }
    }
}
