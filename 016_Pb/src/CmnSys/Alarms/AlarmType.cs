/*
 * Protobuf-net enum separating NORMAL alarms from GRANTDENY alarms, with zero as UNKNOWN and the
 * attribute Values as wire numbers.
 */
using ProtoBuf;

namespace Pb.CmnSys.Alarms
{
    [ProtoContract(Name = "AlarmType")]
    public enum AlarmType
    {   
        [ProtoEnum(Name = "ALARM_TYPE_UNKNOWN", Value = 0)]
        ALARM_TYPE_UNKNOWN = 0,

        [ProtoEnum(Name = "ALARM_TYPE_NORMAL", Value = 1)]
        ALARM_TYPE_NORMAL = 1,

        [ProtoEnum(Name = "ALARM_TYPE_GRANTDENY", Value = 2)]
        ALARM_TYPE_GRANTDENY = 2,
    }
}
