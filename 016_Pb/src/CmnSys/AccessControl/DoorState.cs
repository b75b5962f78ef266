/*
 * Protobuf enum for a door's state: UNKNOWN at 0 is the default, followed by OPEN 1 and CLOSED 2.
 */
using ProtoBuf;

namespace Pb.CmnSys.AccessControl
{
    [ProtoContract(Name = @"DoorState")]
    public enum DoorState
    {
            
        [ProtoEnum(Name = @"DOOR_STATE_UNKNOWN", Value = 0)]
        DOOR_STATE_UNKNOWN = 0,
            
        [ProtoEnum(Name = @"DOOR_STATE_OPEN", Value = 1)]
        DOOR_STATE_OPEN = 1,
            
        [ProtoEnum(Name = @"DOOR_STATE_CLOSED", Value = 2)]
        DOOR_STATE_CLOSED = 2,
    }
}
