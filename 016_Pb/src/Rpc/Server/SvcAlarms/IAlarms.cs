/*
 * Declares the server alarm contract: six calls, each from a Pb.Rpc.Server.SvcAlarms request to
 * its response.
 */
namespace Pb.Rpc.Server.SvcAlarms
{
	public interface IAlarms
    {
        global::Pb.Rpc.Server.SvcAlarms.TriggerAlarmRsp TriggerAlarm(global::Pb.Rpc.Server.SvcAlarms.TriggerAlarmReq request);
        global::Pb.Rpc.Server.SvcAlarms.AcknowledgeAlarmRsp AcknowledgeAlarm(global::Pb.Rpc.Server.SvcAlarms.AcknowledgeAlarmReq request);
        global::Pb.Rpc.Server.SvcAlarms.PurgeAlarmRsp PurgeAlarm(global::Pb.Rpc.Server.SvcAlarms.PurgeAlarmReq request);
        global::Pb.Rpc.Server.SvcAlarms.AssignAlarmRsp AssignAlarm(global::Pb.Rpc.Server.SvcAlarms.AssignAlarmReq request);
        global::Pb.Rpc.Server.SvcAlarms.UnassignAlarmRsp UnassignAlarm(global::Pb.Rpc.Server.SvcAlarms.UnassignAlarmReq request);
        /// <summary>
        /// RuleAcknowledgeAlarm is an acknowledge call separate from AcknowledgeAlarm, with its own
        /// request and response types.
        /// </summary>
        global::Pb.Rpc.Server.SvcAlarms.RuleAcknowledgeAlarmRsp RuleAcknowledgeAlarm(global::Pb.Rpc.Server.SvcAlarms.RuleAcknowledgeAlarmReq request);
    }
	
}
