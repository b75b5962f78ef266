/*
 * Protobuf-net enum for pan-tilt speed spaces, pairing a velocity kind and a speed kind, each with
 * a GENERIC and a FOVPS form at 1 to 4, above the zero UNKNOWN.
 */
using ProtoBuf;

namespace Pb.CmnSys.DevCmds
{
    [ProtoContract(Name = "PanTiltSpeedSpace")]
    public enum PanTiltSpeedSpace
    {
        [ProtoEnum(Name = "PT_SPEED_UNKNOWN", Value = 0)]
        PT_SPEED_UNKNOWN = 0,

        [ProtoEnum(Name = "PT_SPEED_VELOCITY_GENERIC", Value = 1)]
        PT_SPEED_VELOCITY_GENERIC = 1,

        [ProtoEnum(Name = "PT_SPEED_VELOCITY_FOVPS", Value = 2)]
        PT_SPEED_VELOCITY_FOVPS = 2,

        [ProtoEnum(Name = "PT_SPEED_SPEED_GENERIC", Value = 3)]
        PT_SPEED_SPEED_GENERIC = 3,

        [ProtoEnum(Name = "PT_SPEED_SPEED_FOVPS", Value = 4)]
        PT_SPEED_SPEED_FOVPS = 4,
    }
}
