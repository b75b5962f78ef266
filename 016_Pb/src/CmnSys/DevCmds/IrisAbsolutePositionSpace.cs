/*
 * Protobuf-net enum for the absolute iris position space: zero is the unset UNKNOWN, and GENERIC
 * at 1 is the only defined space.
 */
using ProtoBuf;

namespace Pb.CmnSys.DevCmds
{
    [ProtoContract(Name = "IrisAbsolutePositionSpace")]
    public enum IrisAbsolutePositionSpace
    {
        [ProtoEnum(Name = "IRIS_ABSOLUTE_POSITION_SPACE_UNKNOWN", Value = 0)]
        IRIS_ABSOLUTE_POSITION_SPACE_UNKNOWN = 0,

        [ProtoEnum(Name = "IRIS_ABSOLUTE_POSITION_SPACE_GENERIC", Value = 1)]
        IRIS_ABSOLUTE_POSITION_SPACE_GENERIC = 1,
    }
}
