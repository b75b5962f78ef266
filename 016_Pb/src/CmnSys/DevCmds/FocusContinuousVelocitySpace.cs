/*
 * Protobuf-net enum for the continuous focus velocity space; an unset field reads as UNKNOWN at
 * zero, and GENERIC at 1 is the one real choice.
 */
using ProtoBuf;

namespace Pb.CmnSys.DevCmds
{
    [ProtoContract(Name = "FocusContinuousVelocitySpace")]
    public enum FocusContinuousVelocitySpace
    {
        [ProtoEnum(Name = "FOCUS_CONTINUOUS_VELOCITY_SPACE_UNKNOWN", Value = 0)]
        FOCUS_CONTINUOUS_VELOCITY_SPACE_UNKNOWN = 0,

        [ProtoEnum(Name = "FOCUS_CONTINUOUS_VELOCITY_SPACE_GENERIC", Value = 1)]
        FOCUS_CONTINUOUS_VELOCITY_SPACE_GENERIC = 1,
    }
}
