/*
 * Protobuf-net enum for the absolute focus speed space, holding only the zero UNKNOWN default and
 * GENERIC at 1.
 */
using ProtoBuf;

namespace Pb.CmnSys.DevCmds
{
    [ProtoContract(Name = "FocusAbsoluteSpeedSpace")]
    public enum FocusAbsoluteSpeedSpace
    {
        [ProtoEnum(Name = "FOCUS_ABSOLUTE_SPEED_SPACE_UNKNOWN", Value = 0)]
        FOCUS_ABSOLUTE_SPEED_SPACE_UNKNOWN = 0,

        [ProtoEnum(Name = "FOCUS_ABSOLUTE_SPEED_SPACE_GENERIC", Value = 1)]
        FOCUS_ABSOLUTE_SPEED_SPACE_GENERIC = 1,
    }
}
