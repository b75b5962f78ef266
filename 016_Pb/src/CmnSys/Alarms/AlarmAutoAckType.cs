/*
 * Protobuf-net enum with one real auto-acknowledge kind, TIME at 1, beside the zero UNKNOWN
 * default.
 */
using ProtoBuf;

namespace Pb.CmnSys.Alarms
{
    [ProtoContract(Name = "AlarmAutoAckType")]
    public enum AlarmAutoAckType
    {
        [ProtoEnum(Name = "ALARM_AUTO_ACK_TYPE_UNKNOWN", Value = 0)]
        ALARM_AUTO_ACK_TYPE_UNKNOWN = 0,

        [ProtoEnum(Name = "ALARM_AUTO_ACK_TYPE_TIME", Value = 1)]
        ALARM_AUTO_ACK_TYPE_TIME = 1,
    }
}
