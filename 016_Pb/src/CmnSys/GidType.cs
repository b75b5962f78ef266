/*
 * Protobuf enum naming 43 object kinds, from clusters and servers through maps, users, licenses
 * and identity providers. Values climb from 0 to 44, but 27 and 33 have no member. Binary protobuf
 * writes the ProtoEnum Value, not the name. Changing a number therefore breaks data already
 * written with the old one, while renaming a C# member leaves the wire format unchanged.
 */
using ProtoBuf;

namespace Pb.CmnSys
{
    /// <summary>
    /// default(GidType) is 0, GID_TYPE_UNKNOWN, so a zeroed value reads as unknown rather than as
    /// any real kind.
    /// </summary>
    [ProtoContract(Name = @"GidType")]
    public enum GidType
    {
            
        [ProtoEnum(Name = @"GID_TYPE_UNKNOWN", Value = 0)]
        GID_TYPE_UNKNOWN = 0,
            
        [ProtoEnum(Name = @"GID_TYPE_CLUSTER", Value = 1)]
        GID_TYPE_CLUSTER = 1,
            
        [ProtoEnum(Name = @"GID_TYPE_SERVER", Value = 2)]
        GID_TYPE_SERVER = 2,
            
        [ProtoEnum(Name = @"GID_TYPE_SAVED_VIEW", Value = 3)]
        GID_TYPE_SAVED_VIEW = 3,
            
        [ProtoEnum(Name = @"GID_TYPE_MAP", Value = 4)]
        GID_TYPE_MAP = 4,
            
        [ProtoEnum(Name = @"GID_TYPE_WEB_LINK", Value = 5)]
        GID_TYPE_WEB_LINK = 5,
            
        [ProtoEnum(Name = @"GID_TYPE_SITE_VIEW", Value = 6)]
        GID_TYPE_SITE_VIEW = 6,
            
        [ProtoEnum(Name = @"GID_TYPE_SITE_GROUP", Value = 7)]
        GID_TYPE_SITE_GROUP = 7,
            
        [ProtoEnum(Name = @"GID_TYPE_LOGIN_SESSION", Value = 8)]
        GID_TYPE_LOGIN_SESSION = 8,
            
        [ProtoEnum(Name = @"GID_TYPE_DATA_STORE", Value = 9)]
        GID_TYPE_DATA_STORE = 9,
            
        /// <summary>
        /// DEVICE at 10 sits in the unbroken run from 0 to 26, where every integer is a member.
        /// </summary>
        [ProtoEnum(Name = @"GID_TYPE_DEVICE", Value = 10)]
        GID_TYPE_DEVICE = 10,
            
        [ProtoEnum(Name = @"GID_TYPE_TEXT_SOURCE", Value = 11)]
        GID_TYPE_TEXT_SOURCE = 11,
            
        [ProtoEnum(Name = @"GID_TYPE_ALARM", Value = 12)]
        GID_TYPE_ALARM = 12,
            
        [ProtoEnum(Name = @"GID_TYPE_RULE", Value = 13)]
        GID_TYPE_RULE = 13,
            
        [ProtoEnum(Name = @"GID_TYPE_BOOKMARK", Value = 14)]
        GID_TYPE_BOOKMARK = 14,
            
        /// <summary>
        /// In that first run, declaration order and value agree exactly, so each member's integer
        /// equals its position, as with USER at 15.
        /// </summary>
        [ProtoEnum(Name = @"GID_TYPE_USER", Value = 15)]
        GID_TYPE_USER = 15,
            
        [ProtoEnum(Name = @"GID_TYPE_LOCK", Value = 16)]
        GID_TYPE_LOCK = 16,
            
        [ProtoEnum(Name = @"GID_TYPE_NOTIFICATION", Value = 17)]
        GID_TYPE_NOTIFICATION = 17,
            
        [ProtoEnum(Name = @"GID_TYPE_QUERY", Value = 18)]
        GID_TYPE_QUERY = 18,
            
        [ProtoEnum(Name = @"GID_TYPE_LINK", Value = 19)]
        GID_TYPE_LINK = 19,
            
        [ProtoEnum(Name = @"GID_TYPE_GROUP", Value = 20)]
        GID_TYPE_GROUP = 20,
            
        [ProtoEnum(Name = @"GID_TYPE_CLIENT_APPLICATION", Value = 21)]
        GID_TYPE_CLIENT_APPLICATION = 21,
            
        [ProtoEnum(Name = @"GID_TYPE_BACKUP", Value = 22)]
        GID_TYPE_BACKUP = 22,
            
        [ProtoEnum(Name = @"GID_TYPE_RECORDING_SCHEDULE_TEMPLATE", Value = 23)]
        GID_TYPE_RECORDING_SCHEDULE_TEMPLATE = 23,
            
        [ProtoEnum(Name = @"GID_TYPE_LICENSE", Value = 24)]
        GID_TYPE_LICENSE = 24,
            
        [ProtoEnum(Name = @"GID_TYPE_SHARED_VIEW_SESSION", Value = 25)]
        GID_TYPE_SHARED_VIEW_SESSION = 25,
            
        /// <summary>
        /// SHARED_VIEW at 26 ends the first unbroken run; 27 has no member.
        /// </summary>
        [ProtoEnum(Name = @"GID_TYPE_SHARED_VIEW", Value = 26)]
        GID_TYPE_SHARED_VIEW = 26,
            
        /// <summary>
        /// Numbering resumes at 28, so Enum.IsDefined(typeof(GidType), 27) is false, and casting 27
        /// yields an unnamed value.
        /// </summary>
        [ProtoEnum(Name = @"GID_TYPE_WATCH_GROUP", Value = 28)]
        GID_TYPE_WATCH_GROUP = 28,
            
        [ProtoEnum(Name = @"GID_TYPE_WATCH_ITEM", Value = 29)]
        GID_TYPE_WATCH_ITEM = 29,
            
        [ProtoEnum(Name = @"GID_TYPE_DATA_FORMAT", Value = 30)]
        GID_TYPE_DATA_FORMAT = 30,
            
        [ProtoEnum(Name = @"GID_TYPE_LPR_WATCH_LIST", Value = 31)]
        GID_TYPE_LPR_WATCH_LIST = 31,
            
        /// <summary>
        /// LPR_CHANNEL at 32 ends the second run; 33 has no member.
        /// </summary>
        [ProtoEnum(Name = @"GID_TYPE_LPR_CHANNEL", Value = 32)]
        GID_TYPE_LPR_CHANNEL = 32,
            
        /// <summary>
        /// TEACHMARKER resumes at 34. A loop over the integers 0 to 44 must skip 27 and 33, or use
        /// Enum.GetValues instead.
        /// </summary>
        [ProtoEnum(Name = @"GID_TYPE_TEACHMARKER", Value = 34)]
        GID_TYPE_TEACHMARKER = 34,
            
        [ProtoEnum(Name = @"GID_TYPE_INSTALLER", Value = 35)]
        GID_TYPE_INSTALLER = 35,
            
        [ProtoEnum(Name = @"GID_TYPE_ACCESS_CONTROL", Value = 36)]
        GID_TYPE_ACCESS_CONTROL = 36,
            
        [ProtoEnum(Name = @"GID_TYPE_IDENTITY_WATCH_LIST", Value = 37)]
        GID_TYPE_IDENTITY_WATCH_LIST = 37,
            
        [ProtoEnum(Name = @"GID_TYPE_IDENTITY_WATCH", Value = 38)]
        GID_TYPE_IDENTITY_WATCH = 38,
            
        [ProtoEnum(Name = @"GID_TYPE_FACE", Value = 39)]
        GID_TYPE_FACE = 39,
            
        [ProtoEnum(Name = @"GID_TYPE_WEBHOOK", Value = 40)]
        GID_TYPE_WEBHOOK = 40,
            
        [ProtoEnum(Name = @"GID_TYPE_DATA_COLLECTION", Value = 41)]
        GID_TYPE_DATA_COLLECTION = 41,
            
        [ProtoEnum(Name = @"GID_TYPE_MAP_FLOOR", Value = 42)]
        GID_TYPE_MAP_FLOOR = 42,
            
        [ProtoEnum(Name = @"GID_TYPE_MAP_BUILDING", Value = 43)]
        GID_TYPE_MAP_BUILDING = 43,
            
        /// <summary>
        /// 44 is the largest value, and every GidType is below 128, so each one fits in a
        /// single-byte protobuf varint.
        /// </summary>
        [ProtoEnum(Name = @"GID_TYPE_IDENTITY_PROVIDER", Value = 44)]
        GID_TYPE_IDENTITY_PROVIDER = 44,
    }
}
