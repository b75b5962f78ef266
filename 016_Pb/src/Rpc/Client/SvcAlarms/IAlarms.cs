/*
 * Declares the client-side alarm contract with five request/response calls: trigger, acknowledge,
 * purge, assign and unassign. The Server IAlarms has these same names plus RuleAcknowledgeAlarm,
 * but uses its own message types.
 */
namespace Pb.Rpc.Client.SvcAlarms
{
	public interface IAlarms
    {
        global::Pb.Rpc.Client.SvcAlarms.TriggerAlarmRsp TriggerAlarm(global::Pb.Rpc.Client.SvcAlarms.TriggerAlarmReq request);
        global::Pb.Rpc.Client.SvcAlarms.AcknowledgeAlarmRsp AcknowledgeAlarm(global::Pb.Rpc.Client.SvcAlarms.AcknowledgeAlarmReq request);
        global::Pb.Rpc.Client.SvcAlarms.PurgeAlarmRsp PurgeAlarm(global::Pb.Rpc.Client.SvcAlarms.PurgeAlarmReq request);
        global::Pb.Rpc.Client.SvcAlarms.AssignAlarmRsp AssignAlarm(global::Pb.Rpc.Client.SvcAlarms.AssignAlarmReq request);
        global::Pb.Rpc.Client.SvcAlarms.UnassignAlarmRsp UnassignAlarm(global::Pb.Rpc.Client.SvcAlarms.UnassignAlarmReq request);
    }
	
}
