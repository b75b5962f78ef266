/*
 * Lists an alarm's states as a protobuf-net enum serialized by the number in each ProtoEnum
 * attribute.
 */
using ProtoBuf;

namespace Pb.CmnSys.Alarms
{
    [ProtoContract(Name = "AlarmState")]
    public enum AlarmState
    {
        /// <summary>
        /// There is no UNKNOWN member, so zero, and thus an absent field, reads as ACKNOWLEDGED.
        /// </summary>
        [ProtoEnum(Name = "ALARM_STATE_ACKNOWLEDGED", Value = 0)]
        ALARM_STATE_ACKNOWLEDGED = 0,

        [ProtoEnum(Name = "ALARM_STATE_AUTOACKNOWLEDGED", Value = 1)]
        ALARM_STATE_AUTOACKNOWLEDGED = 1,

        [ProtoEnum(Name = "ALARM_STATE_ACTIVE", Value = 2)]
        ALARM_STATE_ACTIVE = 2,

        [ProtoEnum(Name = "ALARM_STATE_ASSIGNED", Value = 3)]
        ALARM_STATE_ASSIGNED = 3,

        [ProtoEnum(Name = "ALARM_STATE_PURGED", Value = 4)]
        ALARM_STATE_PURGED = 4,
    }
}
