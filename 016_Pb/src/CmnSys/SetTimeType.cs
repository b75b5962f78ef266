/*
 * Two-value protobuf enum; EXACT at 0 is default(SetTimeType), so CLOSEST (1) must be chosen
 * explicitly.
 */
using ProtoBuf;

namespace Pb.CmnSys
{
    [ProtoContract(Name = @"SetTimeType")]
    public enum SetTimeType
    {
            
        [ProtoEnum(Name = @"SET_TIME_TYPE_EXACT", Value = 0)]
        SET_TIME_TYPE_EXACT = 0,
            
        [ProtoEnum(Name = @"SET_TIME_TYPE_CLOSEST", Value = 1)]
        SET_TIME_TYPE_CLOSEST = 1,
    }
}
