/*
 * Protobuf enum for skins whose values are 0, 1, 2 and 4, so 3 is undefined and Enum.IsDefined
 * rejects it.
 */
using ProtoBuf;

namespace Pb.CmnClient
{
    [ProtoContract(Name = @"SkinTypes")]
    public enum SkinTypes
    {
            
        [ProtoEnum(Name = @"Unknown", Value = 0)]
        Unknown = 0,
            
        [ProtoEnum(Name = @"Light", Value = 1)]
        Light = 1,
            
        [ProtoEnum(Name = @"Dark", Value = 2)]
        Dark = 2,
            
        [ProtoEnum(Name = @"Debug", Value = 4)]
        Debug = 4,
    }
}
