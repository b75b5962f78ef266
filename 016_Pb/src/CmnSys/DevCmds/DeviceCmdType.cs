/*
 * Enumerates device commands as a protobuf-net enum: pan-tilt-zoom, focus and iris each have
 * absolute, continuous and relative forms plus a stop, and reboot and digital-output trigger close
 * the list at 14 and 15. The ProtoEnum Values are the wire numbers.
 */
using ProtoBuf;

namespace Pb.CmnSys.DevCmds
{
    [ProtoContract(Name = "DeviceCmdType")]
    public enum DeviceCmdType
    {
        /// <summary>
        /// Zero, the unset default, is UNKNOWN rather than any command.
        /// </summary>
        [ProtoEnum(Name = "DEVICE_CMD_TYPE_UNKNOWN", Value = 0)]
        DEVICE_CMD_TYPE_UNKNOWN = 0,

        /// <summary>
        /// PTZ commands occupy 1 to 4, with stop last in the group.
        /// </summary>
        [ProtoEnum(Name = "DEVICE_CMD_TYPE_PTZ_ABSOLUTE", Value = 1)]
        DEVICE_CMD_TYPE_PTZ_ABSOLUTE = 1,

        [ProtoEnum(Name = "DEVICE_CMD_TYPE_PTZ_CONTINUOUS", Value = 2)]
        DEVICE_CMD_TYPE_PTZ_CONTINUOUS = 2,

        [ProtoEnum(Name = "DEVICE_CMD_TYPE_PTZ_RELATIVE", Value = 3)]
        DEVICE_CMD_TYPE_PTZ_RELATIVE = 3,

        [ProtoEnum(Name = "DEVICE_CMD_TYPE_PTZ_STOP", Value = 4)]
        DEVICE_CMD_TYPE_PTZ_STOP = 4,

        /// <summary>
        /// Focus alone adds a one-shot form, so its group runs 5 to 9 while iris runs 10 to 13.
        /// </summary>
        [ProtoEnum(Name = "DEVICE_CMD_TYPE_FOCUS_ABSOLUTE", Value = 5)]
        DEVICE_CMD_TYPE_FOCUS_ABSOLUTE = 5,

        [ProtoEnum(Name = "DEVICE_CMD_TYPE_FOCUS_CONTINUOUS", Value = 6)]
        DEVICE_CMD_TYPE_FOCUS_CONTINUOUS = 6,

        [ProtoEnum(Name = "DEVICE_CMD_TYPE_FOCUS_RELATIVE", Value = 7)]
        DEVICE_CMD_TYPE_FOCUS_RELATIVE = 7,

        [ProtoEnum(Name = "DEVICE_CMD_TYPE_FOCUS_ONESHOT", Value = 8)]
        DEVICE_CMD_TYPE_FOCUS_ONESHOT = 8,

        [ProtoEnum(Name = "DEVICE_CMD_TYPE_FOCUS_STOP", Value = 9)]
        DEVICE_CMD_TYPE_FOCUS_STOP = 9,

        [ProtoEnum(Name = "DEVICE_CMD_TYPE_IRIS_ABSOLUTE", Value = 10)]
        DEVICE_CMD_TYPE_IRIS_ABSOLUTE = 10,

        [ProtoEnum(Name = "DEVICE_CMD_TYPE_IRIS_CONTINUOUS", Value = 11)]
        DEVICE_CMD_TYPE_IRIS_CONTINUOUS = 11,

        [ProtoEnum(Name = "DEVICE_CMD_TYPE_IRIS_RELATIVE", Value = 12)]
        DEVICE_CMD_TYPE_IRIS_RELATIVE = 12,

        [ProtoEnum(Name = "DEVICE_CMD_TYPE_IRIS_STOP", Value = 13)]
        DEVICE_CMD_TYPE_IRIS_STOP = 13,

        [ProtoEnum(Name = "DEVICE_CMD_TYPE_REBOOT", Value = 14)]
        DEVICE_CMD_TYPE_REBOOT = 14,

        [ProtoEnum(Name = "DEVICE_CMD_TYPE_TRIGGER_DIGITAL_OUTPUT", Value = 15)]
        DEVICE_CMD_TYPE_TRIGGER_DIGITAL_OUTPUT = 15,
    }
}
