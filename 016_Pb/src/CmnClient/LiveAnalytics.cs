/*
 * Protobuf enum of three levels, 0 to 2; Off at 0 is what default(LiveAnalytics) yields.
 */
using ProtoBuf;

namespace Pb.CmnClient
{
    [ProtoContract(Name = @"LiveAnalytics")]
    public enum LiveAnalytics
    {
            
        [ProtoEnum(Name = @"Off", Value = 0)]
        Off = 0,
            
        [ProtoEnum(Name = @"Motion", Value = 1)]
        Motion = 1,
            
        [ProtoEnum(Name = @"All", Value = 2)]
        All = 2,
    }
}
