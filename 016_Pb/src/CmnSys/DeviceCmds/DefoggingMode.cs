/*
 * Protobuf-net enum selecting defogging off, on or auto; zero is OFF, so an absent field means
 * defogging is off.
 */
using ProtoBuf;

namespace Pb.CmnSys.DeviceCmds
{
    [ProtoContract(Name = "DefoggingMode")]
    public enum DefoggingMode
    {
        [ProtoEnum(Name = "DEFOGGING_MODE_OFF", Value = 0)]
        DEFOGGING_MODE_OFF = 0,

        [ProtoEnum(Name = "DEFOGGING_MODE_ON", Value = 1)]
        DEFOGGING_MODE_ON = 1,

        [ProtoEnum(Name = "DEFOGGING_MODE_AUTO", Value = 2)]
        DEFOGGING_MODE_AUTO = 2,
    }
}
