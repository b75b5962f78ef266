/*
 * Protobuf-net enum for the absolute focus position space: zero is the unset UNKNOWN, and GENERIC
 * at 1 is the only defined space.
 */
using ProtoBuf;

namespace Pb.CmnSys.DevCmds
{
    [ProtoContract(Name = "FocusAbsolutePositionSpace")]
    public enum FocusAbsolutePositionSpace
    {
        [ProtoEnum(Name = "FOCUS_ABSOLUTE_POSITION_SPACE_UNKNOWN", Value = 0)]
        FOCUS_ABSOLUTE_POSITION_SPACE_UNKNOWN = 0,

        [ProtoEnum(Name = "FOCUS_ABSOLUTE_POSITION_SPACE_GENERIC", Value = 1)]
        FOCUS_ABSOLUTE_POSITION_SPACE_GENERIC = 1,
    }
}
