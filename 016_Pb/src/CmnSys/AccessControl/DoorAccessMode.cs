/*
 * Protobuf enum of door access modes: six modes packed at 0 to 5, with NOT_SPECIFIED set apart at
 * 9999.
 */
using ProtoBuf;

namespace Pb.CmnSys.AccessControl
{
    [ProtoContract(Name = @"DoorAccessMode")]
    public enum DoorAccessMode
    {
            
        /// <summary>
        /// SINGLE, not NOT_SPECIFIED, is 0 and therefore default(DoorAccessMode); a value meant as
        /// unspecified must be set to 9999 explicitly.
        /// </summary>
        [ProtoEnum(Name = @"DOOR_ACCESS_MODE_SINGLE", Value = 0)]
        DOOR_ACCESS_MODE_SINGLE = 0,
            
        [ProtoEnum(Name = @"DOOR_ACCESS_MODE_PAIRED_MASTER", Value = 1)]
        DOOR_ACCESS_MODE_PAIRED_MASTER = 1,
            
        [ProtoEnum(Name = @"DOOR_ACCESS_MODE_PAIRED_SLAVE", Value = 2)]
        DOOR_ACCESS_MODE_PAIRED_SLAVE = 2,
            
        [ProtoEnum(Name = @"DOOR_ACCESS_MODE_TURNSTILE", Value = 3)]
        DOOR_ACCESS_MODE_TURNSTILE = 3,
            
        [ProtoEnum(Name = @"DOOR_ACCESS_MODE_ELEVATOR_NO_FEEDBACK", Value = 4)]
        DOOR_ACCESS_MODE_ELEVATOR_NO_FEEDBACK = 4,
            
        [ProtoEnum(Name = @"DOOR_ACCESS_MODE_ELEVATOR_WITH_FEEDBACK", Value = 5)]
        DOOR_ACCESS_MODE_ELEVATOR_WITH_FEEDBACK = 5,
            
        /// <summary>
        /// 9999 is below 16384, so it still fits a protobuf varint in two bytes.
        /// </summary>
        [ProtoEnum(Name = @"DOOR_ACCESS_MODE_NOT_SPECIFIED", Value = 9999)]
        DOOR_ACCESS_MODE_NOT_SPECIFIED = 9999,
    }
}
