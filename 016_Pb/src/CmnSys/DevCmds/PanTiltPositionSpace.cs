/*
 * Protobuf-net enum choosing how a pan-tilt position is expressed: one absolute GENERIC space and
 * two translation spaces, GENERIC or FOV, above the zero UNKNOWN.
 */
using ProtoBuf;

namespace Pb.CmnSys.DevCmds
{
    [ProtoContract(Name = "PanTiltPositionSpace")]
    public enum PanTiltPositionSpace
    {
        [ProtoEnum(Name = "PT_POSITION_UNKNOWN", Value = 0)]
        PT_POSITION_UNKNOWN = 0,

        [ProtoEnum(Name = "PT_POSITION_ABSOLUTE_GENERIC", Value = 1)]
        PT_POSITION_ABSOLUTE_GENERIC = 1,

        [ProtoEnum(Name = "PT_POSITION_TRANSLATION_GENERIC", Value = 2)]
        PT_POSITION_TRANSLATION_GENERIC = 2,

        [ProtoEnum(Name = "PT_POSITION_TRANSLATION_FOV", Value = 3)]
        PT_POSITION_TRANSLATION_FOV = 3,
    }
}
