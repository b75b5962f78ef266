/*
 * Declares the protobuf-net enum naming what changed on a notification timeline, numbered from 999
 * upward.
 */
namespace Pb.CmnSys.Notifications
{
        
    [global::ProtoBuf.ProtoContract(Name=@"NotificationTimelineType")]
    public enum NotificationTimelineType
    {
            
        /// <summary>
        /// No member is 0, so default(NotificationTimelineType), the value of an unset field, is
        /// not UNKNOWN; UNKNOWN has to be assigned explicitly as 999.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"NOTIFICATION_TIMELINE_TYPE_UNKNOWN", Value=999)]
        NOTIFICATION_TIMELINE_TYPE_UNKNOWN = 999,
            
        [global::ProtoBuf.ProtoEnum(Name=@"NOTIFICATION_TIMELINE_TYPE_BOUNDS_CHANGED", Value=1000)]
        NOTIFICATION_TIMELINE_TYPE_BOUNDS_CHANGED = 1000,
            
        [global::ProtoBuf.ProtoEnum(Name=@"NOTIFICATION_TIMELINE_TYPE_DATA_CHANGED", Value=1001)]
        NOTIFICATION_TIMELINE_TYPE_DATA_CHANGED = 1001,
            
        [global::ProtoBuf.ProtoEnum(Name=@"NOTIFICATION_TIMELINE_TYPE_BOUNDS_CHANGED_STRATUM", Value=1002)]
        NOTIFICATION_TIMELINE_TYPE_BOUNDS_CHANGED_STRATUM = 1002
    }
}
