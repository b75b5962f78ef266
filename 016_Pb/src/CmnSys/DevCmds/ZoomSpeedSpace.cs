/*
 * Protobuf-net enum for zoom speed spaces; no member uses 2, so SPEED_GENERIC sits at 3 and a
 * received 2 has no named member here.
 */
using ProtoBuf;

namespace Pb.CmnSys.DevCmds
{
    [ProtoContract(Name = "ZoomSpeedSpace")]
    public enum ZoomSpeedSpace
    {
        [ProtoEnum(Name = "Z_SPEED_UNKNOWN", Value = 0)]
        Z_SPEED_UNKNOWN = 0,

        [ProtoEnum(Name = "Z_SPEED_VELOCITY_GENERIC", Value = 1)]
        Z_SPEED_VELOCITY_GENERIC = 1,

        [ProtoEnum(Name = "Z_SPEED_SPEED_GENERIC", Value = 3)]
        Z_SPEED_SPEED_GENERIC = 3,
    }
}
