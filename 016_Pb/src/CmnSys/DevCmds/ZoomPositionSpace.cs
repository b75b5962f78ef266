/*
 * Protobuf-net enum choosing how a zoom position is expressed: one absolute GENERIC space and two
 * translation spaces, GENERIC or FOV, above the zero UNKNOWN.
 */
using ProtoBuf;

namespace Pb.CmnSys.DevCmds
{
    [ProtoContract(Name = "ZoomPositionSpace")]
    public enum ZoomPositionSpace
    {
        [ProtoEnum(Name = "Z_POSITION_UNKNOWN", Value = 0)]
        Z_POSITION_UNKNOWN = 0,

        [ProtoEnum(Name = "Z_POSITION_ABSOLUTE_GENERIC", Value = 1)]
        Z_POSITION_ABSOLUTE_GENERIC = 1,

        [ProtoEnum(Name = "Z_POSITION_TRANSLATION_GENERIC", Value = 2)]
        Z_POSITION_TRANSLATION_GENERIC = 2,

        [ProtoEnum(Name = "Z_POSITION_TRANSLATION_FOV", Value = 3)]
        Z_POSITION_TRANSLATION_FOV = 3,
    }
}
