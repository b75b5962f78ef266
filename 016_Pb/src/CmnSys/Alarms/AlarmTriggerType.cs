/*
 * Records what raised an alarm, as a protobuf-net enum whose attribute Values are the wire
 * numbers.
 */
using ProtoBuf;

namespace Pb.CmnSys.Alarms
{
    [ProtoContract(Name = "AlarmTriggerType")]
    public enum AlarmTriggerType
    {   
        /// <summary>
        /// Zero, the default for an unset field, stays UNKNOWN.
        /// </summary>
        [ProtoEnum(Name = "ALARM_TRIGGER_TYPE_UNKNOWN", Value = 0)]
        ALARM_TRIGGER_TYPE_UNKNOWN = 0,

        [ProtoEnum(Name = "ALARM_TRIGGER_TYPE_EVENT", Value = 1)]
        ALARM_TRIGGER_TYPE_EVENT = 1,

        [ProtoEnum(Name = "ALARM_TRIGGER_TYPE_MANUAL_USER", Value = 2)]
        ALARM_TRIGGER_TYPE_MANUAL_USER = 2,

        [ProtoEnum(Name = "ALARM_TRIGGER_TYPE_STARTUP", Value = 3)]
        ALARM_TRIGGER_TYPE_STARTUP = 3,
    }
}
