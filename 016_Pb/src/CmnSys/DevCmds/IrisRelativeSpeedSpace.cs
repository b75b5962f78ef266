/*
 * Protobuf-net enum for the relative iris speed space, holding only the zero UNKNOWN default and
 * GENERIC at 1.
 */
using ProtoBuf;

namespace Pb.CmnSys.DevCmds
{
    [ProtoContract(Name = "IrisRelativeSpeedSpace")]
    public enum IrisRelativeSpeedSpace
    {
        [ProtoEnum(Name = "IRIS_RELATIVE_SPEED_SPACE_UNKNOWN", Value = 0)]
        IRIS_RELATIVE_SPEED_SPACE_UNKNOWN = 0,

        [ProtoEnum(Name = "IRIS_RELATIVE_SPEED_SPACE_GENERIC", Value = 1)]
        IRIS_RELATIVE_SPEED_SPACE_GENERIC = 1,
    }
}
