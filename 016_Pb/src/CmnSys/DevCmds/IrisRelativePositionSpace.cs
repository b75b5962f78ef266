/*
 * Protobuf-net enum for the relative iris position space: zero is the unset UNKNOWN, and GENERIC
 * at 1 is the only defined space.
 */
using ProtoBuf;

namespace Pb.CmnSys.DevCmds
{
    [ProtoContract(Name = "IrisRelativePositionSpace")]
    public enum IrisRelativePositionSpace
    {
        [ProtoEnum(Name = "IRIS_RELATIVE_POSITION_SPACE_UNKNOWN", Value = 0)]
        IRIS_RELATIVE_POSITION_SPACE_UNKNOWN = 0,

        [ProtoEnum(Name = "IRIS_RELATIVE_POSITION_SPACE_GENERIC", Value = 1)]
        IRIS_RELATIVE_POSITION_SPACE_GENERIC = 1,
    }
}
