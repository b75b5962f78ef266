/*
 * Protobuf-net enum for a call's start, ignore and end states; with no UNKNOWN member, an unset
 * field reads as CALL_STATE_START.
 */
using ProtoBuf;

namespace Pb.CmnSys.DeviceCmds
{
    [ProtoContract(Name = "CallState")]
    public enum CallState
    {
        [ProtoEnum(Name = "CALL_STATE_START", Value = 0)]
        CALL_STATE_START = 0,

        [ProtoEnum(Name = "CALL_STATE_IGNORE", Value = 1)]
        CALL_STATE_IGNORE = 1,

        [ProtoEnum(Name = "CALL_STATE_END", Value = 2)]
        CALL_STATE_END = 2,
    }
}
