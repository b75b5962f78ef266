/*
 * Names how an alarm was acknowledged, as a protobuf-net enum whose ProtoEnum Value numbers form
 * the serialized contract.
 */
using ProtoBuf;

namespace Pb.CmnSys.Alarms
{
    [ProtoContract(Name = "AlarmAcknowledgeType")]
    public enum AlarmAcknowledgeType
    {
        /// <summary>
        /// Zero doubles as the value when the field is absent.
        /// </summary>
        [ProtoEnum(Name = "ALARM_ACKNOWLEDGE_TYPE_UNKNOWN", Value = 0)]
        ALARM_ACKNOWLEDGE_TYPE_UNKNOWN = 0,

        [ProtoEnum(Name = "ALARM_ACKNOWLEDGE_TYPE_AUTOMATIC", Value = 1)]
        ALARM_ACKNOWLEDGE_TYPE_AUTOMATIC = 1,

        [ProtoEnum(Name = "ALARM_ACKNOWLEDGE_TYPE_MANUAL_USER", Value = 2)]
        ALARM_ACKNOWLEDGE_TYPE_MANUAL_USER = 2,

        [ProtoEnum(Name = "ALARM_ACKNOWLEDGE_TYPE_RULE", Value = 3)]
        ALARM_ACKNOWLEDGE_TYPE_RULE = 3,
    }
}
