/*
 * Declares three protobuf-net contract enums that describe a query: a paging direction, a scan
 * type for searches, and the query kind itself. Each value travels on the wire as the integer in
 * its ProtoEnum Value, and the Name strings repeat the C# identifiers. QueryType numbers run
 * without gaps from 0 to 37, so 38 is the next unused number.
 */
namespace Pb.CmnSys.Queries
{
    /// <summary>
    /// Unlike the other enums here, QueryDir has no UNKNOWN member. 0 is QUERY_DIR_NEXT, so
    /// default(QueryDir) and any direction left unset read as next, not as an error value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"QueryDir")]
    public enum QueryDir
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_DIR_NEXT", Value = 0)]
        QUERY_DIR_NEXT = 0,
            
        /// <summary>
        /// PREVIOUS is the only other direction. Any number above 1 cast into QueryDir is not a
        /// named member, and Enum.IsDefined returns false for it.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_DIR_PREVIOUS", Value = 1)]
        QUERY_DIR_PREVIOUS = 1
    }
  
    /// <summary>
    /// Scan type keeps 0 for UNKNOWN, so an unassigned value can be told apart from an explicit
    /// choice of FULL (1) or FAST (2).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"QuerySearchScanType")]
    public enum QuerySearchScanType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_SEARCH_SCAN_TYPE_UNKNOWN", Value = 0)]
        QUERY_SEARCH_SCAN_TYPE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_SEARCH_SCAN_TYPE_FULL", Value = 1)]
        QUERY_SEARCH_SCAN_TYPE_FULL = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_SEARCH_SCAN_TYPE_FAST", Value = 2)]
        QUERY_SEARCH_SCAN_TYPE_FAST = 2
    }
  
    /// <summary>
    /// QueryType names fall into groups by prefix, but the numbers do not keep those groups
    /// together. Recording entries sit at 6 to 9 and again at 26, 31 and 32, and appearance entries
    /// sit at 28 to 30 and at 36 and 37.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"QueryType")]
    public enum QueryType
    {
            
        /// <summary>
        /// 0 is default(QueryType), so a query whose type was never set is QUERY_TYPE_UNKNOWN, not
        /// BOOKMARKS_ALL at 1.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_UNKNOWN", Value = 0)]
        QUERY_TYPE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_BOOKMARKS_ALL", Value = 1)]
        QUERY_TYPE_BOOKMARKS_ALL = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_BOOKMARKS_IDS", Value = 2)]
        QUERY_TYPE_BOOKMARKS_IDS = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_BOOKMARKS_TIME_RANGE", Value = 3)]
        QUERY_TYPE_BOOKMARKS_TIME_RANGE = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_FEATURE_VECTOR_JOIN", Value = 4)]
        QUERY_TYPE_FEATURE_VECTOR_JOIN = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_FEATURE_VECTOR_WHOLE", Value = 5)]
        QUERY_TYPE_FEATURE_VECTOR_WHOLE = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_RECORDINGS_ALL", Value = 6)]
        QUERY_TYPE_RECORDINGS_ALL = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_RECORDINGS_TIME_RANGE", Value = 7)]
        QUERY_TYPE_RECORDINGS_TIME_RANGE = 7,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_RECORDINGS_ADJACENT_EVENTS", Value = 8)]
        QUERY_TYPE_RECORDINGS_ADJACENT_EVENTS = 8,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_RECORDINGS_EVENT_DESCS", Value = 9)]
        QUERY_TYPE_RECORDINGS_EVENT_DESCS = 9,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_RULES_ALL", Value = 10)]
        QUERY_TYPE_RULES_ALL = 10,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_RULES_IDS", Value = 11)]
        QUERY_TYPE_RULES_IDS = 11,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_SYSTEM_EVENTS_ACTIVE", Value = 12)]
        QUERY_TYPE_SYSTEM_EVENTS_ACTIVE = 12,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_SYSTEM_EVENTS_GREATER_THAN_ID", Value = 13)]
        QUERY_TYPE_SYSTEM_EVENTS_GREATER_THAN_ID = 13,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_SYSTEM_EVENTS_START_TIME", Value = 14)]
        QUERY_TYPE_SYSTEM_EVENTS_START_TIME = 14,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_SYSTEM_EVENTS_TYPE", Value = 15)]
        QUERY_TYPE_SYSTEM_EVENTS_TYPE = 15,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_SYSTEM_EVENTS_CATEGORY", Value = 16)]
        QUERY_TYPE_SYSTEM_EVENTS_CATEGORY = 16,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_SYSTEM_EVENTS_DEVICE_ID", Value = 17)]
        QUERY_TYPE_SYSTEM_EVENTS_DEVICE_ID = 17,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_SYSTEM_EVENTS_LICENSE_PLATE", Value = 18)]
        QUERY_TYPE_SYSTEM_EVENTS_LICENSE_PLATE = 18,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_SYSTEM_EVENTS_ALARMS", Value = 19)]
        QUERY_TYPE_SYSTEM_EVENTS_ALARMS = 19,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_TRANSACTION_POS_TIME_RANGE", Value = 20)]
        QUERY_TYPE_TRANSACTION_POS_TIME_RANGE = 20,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_TRANSACTION_POS_WATCH_ITEM", Value = 21)]
        QUERY_TYPE_TRANSACTION_POS_WATCH_ITEM = 21,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_TRANSACTION_POS_LINES", Value = 22)]
        QUERY_TYPE_TRANSACTION_POS_LINES = 22,
            
        /// <summary>
        /// These three members use the TRANSACT_ prefix, not the TRANSACTION_ prefix used at 20 to
        /// 22. The ProtoEnum Name strings keep the same spelling, so any lookup by name must match
        /// it exactly.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_TRANSACT_DATA_FORMAT", Value = 23)]
        QUERY_TYPE_TRANSACT_DATA_FORMAT = 23,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_TRANSACT_WATCH_GROUP", Value = 24)]
        QUERY_TYPE_TRANSACT_WATCH_GROUP = 24,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_TRANSACT_TEXT_SOURCE", Value = 25)]
        QUERY_TYPE_TRANSACT_TEXT_SOURCE = 25,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_RECORDING_EVENTS", Value = 26)]
        QUERY_TYPE_RECORDING_EVENTS = 26,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_DETECTION_BOXES", Value = 27)]
        QUERY_TYPE_DETECTION_BOXES = 27,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_APPEARANCE_INFO", Value = 28)]
        QUERY_TYPE_APPEARANCE_INFO = 28,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_APPEARANCE_SEARCH", Value = 29)]
        QUERY_TYPE_APPEARANCE_SEARCH = 29,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_APPEARANCE_INFOS_RANGE", Value = 30)]
        QUERY_TYPE_APPEARANCE_INFOS_RANGE = 30,
            
        /// <summary>
        /// The _FILTERED members are separate numbers, 31 and 32, not flags added to 8 and 26, so
        /// code that tests for 8 or 26 does not match them.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_RECORDINGS_ADJACENT_EVENTS_FILTERED", Value = 31)]
        QUERY_TYPE_RECORDINGS_ADJACENT_EVENTS_FILTERED = 31,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_RECORDING_EVENTS_FILTERED", Value = 32)]
        QUERY_TYPE_RECORDING_EVENTS_FILTERED = 32,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_FACET_SEARCH", Value = 33)]
        QUERY_TYPE_FACET_SEARCH = 33,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_SUPPORTED_FACET_CAPABILITIES", Value = 34)]
        QUERY_TYPE_SUPPORTED_FACET_CAPABILITIES = 34,
            
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_FACET_INFOS_RANGE", Value = 35)]
        QUERY_TYPE_FACET_INFOS_RANGE = 35,
            
        /// <summary>
        /// ADHOC appearance search has its own value, 36, separate from
        /// QUERY_TYPE_APPEARANCE_SEARCH at 29, so a switch that handles 29 needs another case for
        /// 36.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_APPEARANCE_SEARCH_ADHOC", Value = 36)]
        QUERY_TYPE_APPEARANCE_SEARCH_ADHOC = 36,
            
        /// <summary>
        /// At 37, this is the highest QueryType value, and it differs from APPEARANCE_INFO at 28
        /// and APPEARANCE_INFOS_RANGE at 30 despite the similar names.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_TYPE_APPEARANCE_INFOS", Value = 37)]
        QUERY_TYPE_APPEARANCE_INFOS = 37
    }
}
