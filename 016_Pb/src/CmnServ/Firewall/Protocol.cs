/*
 * Protobuf enum choosing TCP (1), UDP (2) or BOTH (0); BOTH is also default(Protocol), so a zeroed
 * value means BOTH.
 */
using ProtoBuf;

namespace Pb.CmnServ.Firewall
{
    [ProtoContract(Name = @"Protocol")]
    public enum Protocol
    {
            
        [ProtoEnum(Name = @"PROTOCOL_BOTH", Value = 0)]
        PROTOCOL_BOTH = 0,
            
        [ProtoEnum(Name = @"PROTOCOL_TCP", Value = 1)]
        PROTOCOL_TCP = 1,
            
        [ProtoEnum(Name = @"PROTOCOL_UDP", Value = 2)]
        PROTOCOL_UDP = 2,
    }
}
