/*
 * Protobuf-net enum for the continuous iris velocity space; an unset field reads as UNKNOWN at
 * zero, and GENERIC at 1 is the one real choice.
 */
using ProtoBuf;

namespace Pb.CmnSys.DevCmds
{
    [ProtoContract(Name = "IrisContinuousVelocitySpace")]
    public enum IrisContinuousVelocitySpace
    {
        [ProtoEnum(Name = "IRIS_CONTINUOUS_VELOCITY_SPACE_UNKNOWN", Value = 0)]
        IRIS_CONTINUOUS_VELOCITY_SPACE_UNKNOWN = 0,

        [ProtoEnum(Name = "IRIS_CONTINUOUS_VELOCITY_SPACE_GENERIC", Value = 1)]
        IRIS_CONTINUOUS_VELOCITY_SPACE_GENERIC = 1,
    }
}
