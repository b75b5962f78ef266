/*
 * Maps alarm acknowledge permission to a protobuf-net enum whose ProtoEnum Value numbers, not the
 * C# member names, are what travel on the wire.
 */
using ProtoBuf;

namespace Pb.CmnSys.Alarms
{
    [ProtoContract(Name = "AlarmAcknowledgePermission")]
    public enum AlarmAcknowledgePermission
    {
        /// <summary>
        /// Zero is the C# default, so an unset field reads as UNKNOWN.
        /// </summary>
        [ProtoEnum(Name = "ALARM_ACKNOWLEDGE_PERMISSION_UNKNOWN", Value = 0)]
        ALARM_ACKNOWLEDGE_PERMISSION_UNKNOWN = 0,

        [ProtoEnum(Name = "ALARM_ACKNOWLEDGE_PERMISSION_NORMAL", Value = 1)]
        ALARM_ACKNOWLEDGE_PERMISSION_NORMAL = 1,

        [ProtoEnum(Name = "ALARM_ACKNOWLEDGE_PERMISSION_GRANT", Value = 2)]
        ALARM_ACKNOWLEDGE_PERMISSION_GRANT = 2,

        [ProtoEnum(Name = "ALARM_ACKNOWLEDGE_PERMISSION_DENY", Value = 3)]
        ALARM_ACKNOWLEDGE_PERMISSION_DENY = 3,
    }
}
