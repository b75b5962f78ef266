/*
 * Protobuf enum for traffic direction: BOTH at 0 is the default, with INCOMING 1 and OUTGOING 2 as
 * the single-direction choices.
 */
using ProtoBuf;

namespace Pb.CmnServ.Firewall
{
    [ProtoContract(Name = @"Direction")]
    public enum Direction
    {
            
        [ProtoEnum(Name = @"DIRECTION_BOTH", Value = 0)]
        DIRECTION_BOTH = 0,
            
        [ProtoEnum(Name = @"DIRECTION_INCOMING", Value = 1)]
        DIRECTION_INCOMING = 1,
            
        [ProtoEnum(Name = @"DIRECTION_OUTGOING", Value = 2)]
        DIRECTION_OUTGOING = 2,
    }
}
