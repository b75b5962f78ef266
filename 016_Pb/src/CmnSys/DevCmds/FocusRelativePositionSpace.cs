/*
 * Protobuf-net enum for the relative focus position space: zero is the unset UNKNOWN, and GENERIC
 * at 1 is the only defined space.
 */
using ProtoBuf;

namespace Pb.CmnSys.DevCmds
{
    [ProtoContract(Name = "FocusRelativePositionSpace")]
    public enum FocusRelativePositionSpace
    {
        [ProtoEnum(Name = "FOCUS_RELATIVE_POSITION_SPACE_UNKNOWN", Value = 0)]
        FOCUS_RELATIVE_POSITION_SPACE_UNKNOWN = 0,

        [ProtoEnum(Name = "FOCUS_RELATIVE_POSITION_SPACE_GENERIC", Value = 1)]
        FOCUS_RELATIVE_POSITION_SPACE_GENERIC = 1,
    }
}
