/*
 * Protobuf-net enum for the relative focus speed space, holding only the zero UNKNOWN default and
 * GENERIC at 1.
 */
using ProtoBuf;

namespace Pb.CmnSys.DevCmds
{
    [ProtoContract(Name = "FocusRelativeSpeedSpace")]
    public enum FocusRelativeSpeedSpace
    {
        [ProtoEnum(Name = "FOCUS_RELATIVE_SPEED_SPACE_UNKNOWN", Value = 0)]
        FOCUS_RELATIVE_SPEED_SPACE_UNKNOWN = 0,

        [ProtoEnum(Name = "FOCUS_RELATIVE_SPEED_SPACE_GENERIC", Value = 1)]
        FOCUS_RELATIVE_SPEED_SPACE_GENERIC = 1,
    }
}
