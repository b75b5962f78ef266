/*
 * Lists the notification kinds as a protobuf-net contract enum, so each kind travels on the wire
 * as the integer in its ProtoEnum Value and is matched back to a C# member by that number. The
 * Name strings on the enum and on each member repeat the C# identifiers and give the names
 * protobuf-net uses when it describes the contract.
 */
namespace Pb.CmnSys.Notifications
{
    [global::ProtoBuf.ProtoContract(Name = @"NotificationType")]
    public enum NotificationType
    {
            
        /// <summary>
        /// Value 0 is also default(NotificationType) in C#, so a variable or field that is never
        /// assigned, or a protobuf field left at its default, reads as NOTIFICATION_UNKNOWN rather
        /// than as any real kind.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_UNKNOWN", Value = 0)]
        NOTIFICATION_UNKNOWN = 0,
            
        /// <summary>
        /// The Value in each ProtoEnum attribute must equal the member's constant, because that
        /// number is what goes on the wire; changing either for an existing member changes what
        /// earlier-encoded data decodes to.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_USER_MESSAGE", Value = 1)]
        NOTIFICATION_USER_MESSAGE = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_EVENT", Value = 2)]
        NOTIFICATION_EVENT = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_DEVICE_MANAGER_RESULT", Value = 3)]
        NOTIFICATION_DEVICE_MANAGER_RESULT = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_TIMELINE", Value = 4)]
        NOTIFICATION_TIMELINE = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_RULE_ACTION_CLIENT", Value = 5)]
        NOTIFICATION_RULE_ACTION_CLIENT = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_EMAIL_RESPONSE", Value = 6)]
        NOTIFICATION_EMAIL_RESPONSE = 6,
            
        /// <summary>
        /// Numbering jumps from 6 to 8, so no member carries 7. A 7 can still be stored in a
        /// NotificationType by casting, but Enum.IsDefined reports false for it and a switch over
        /// the named members does not match it.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_TTX_CAPTURE", Value = 8)]
        NOTIFICATION_TTX_CAPTURE = 8,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_DEVICE_RECORD", Value = 9)]
        NOTIFICATION_DEVICE_RECORD = 9,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_DEVICE_LPR", Value = 10)]
        NOTIFICATION_DEVICE_LPR = 10,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_DEVICE_MANUAL_RECORD", Value = 11)]
        NOTIFICATION_DEVICE_MANUAL_RECORD = 11,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_SYSTEM_SHUTDOWN", Value = 12)]
        NOTIFICATION_SYSTEM_SHUTDOWN = 12,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_FORCED_LOGOUT", Value = 13)]
        NOTIFICATION_FORCED_LOGOUT = 13,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_DEVICE_CMD_RESULT", Value = 14)]
        NOTIFICATION_DEVICE_CMD_RESULT = 14,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_DEVICE_PTZ_PRESET_TOUR", Value = 15)]
        NOTIFICATION_DEVICE_PTZ_PRESET_TOUR = 15,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_DIRECTORY_VIEW_CLOSED", Value = 16)]
        NOTIFICATION_DIRECTORY_VIEW_CLOSED = 16,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_DIRECTORY_VIEW_UPDATED", Value = 17)]
        NOTIFICATION_DIRECTORY_VIEW_UPDATED = 17,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_SHARED_VIEW_UPDATE", Value = 18)]
        NOTIFICATION_SHARED_VIEW_UPDATE = 18,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_DEVICE_DISCOVERED", Value = 19)]
        NOTIFICATION_DEVICE_DISCOVERED = 19,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_LICENSE_ATTENTION", Value = 20)]
        NOTIFICATION_LICENSE_ATTENTION = 20,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_LICENSE_IN_GRACE", Value = 21)]
        NOTIFICATION_LICENSE_IN_GRACE = 21,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_LICENSE_GRACE_EXPIRY", Value = 22)]
        NOTIFICATION_LICENSE_GRACE_EXPIRY = 22,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_ACCESS_CONTROL_CONNECTION_STATUS", Value = 23)]
        NOTIFICATION_ACCESS_CONTROL_CONNECTION_STATUS = 23,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_ACCESS_CONTROL_UNSUPPORTED_FEATURE", Value = 24)]
        NOTIFICATION_ACCESS_CONTROL_UNSUPPORTED_FEATURE = 24,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_ACCESS_CONTROL_DOOR_EVENT", Value = 25)]
        NOTIFICATION_ACCESS_CONTROL_DOOR_EVENT = 25,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_JOB", Value = 26)]
        NOTIFICATION_JOB = 26,
            
        /// <summary>
        /// At 27, this member has the highest value; adding a member means choosing a number no
        /// member uses yet and keeping the ProtoEnum Value equal to the C# constant.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION_DEVICE_ERROR", Value = 27)]
        NOTIFICATION_DEVICE_ERROR = 27
    }
}
