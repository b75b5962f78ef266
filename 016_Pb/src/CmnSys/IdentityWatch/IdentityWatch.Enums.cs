/*
 * Defines the protobuf-net enums for identity watch records: detection quality, expiry kind, match
 * confidence, match priority and watch status. Each enum puts its unknown or none case at zero,
 * which is also what default(T) holds for a field that was never set. Every attributed member
 * binds one C# name to one wire name. The status enum also adds client-side alias names and one
 * extra value that has no ProtoEnum attribute.
 */
namespace Pb.CmnSys.IdentityWatch
{
    /// <summary>
    /// Quality rises from POOR 1 to GOOD 3, but REJECTED is 4, so a numeric test such as quality
    /// &gt;= GOOD also admits rejected detections.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"IdentityWatchDetectionQuality")]
    public enum IdentityWatchDetectionQuality
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_DETECTION_UNKNOWN", Value=0)]
        IDENTITY_WATCH_DETECTION_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_DETECTION_POOR", Value=1)]
        IDENTITY_WATCH_DETECTION_POOR = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_DETECTION_AVERAGE", Value=2)]
        IDENTITY_WATCH_DETECTION_AVERAGE = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_DETECTION_GOOD", Value=3)]
        IDENTITY_WATCH_DETECTION_GOOD = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_DETECTION_REJECTED", Value=4)]
        IDENTITY_WATCH_DETECTION_REJECTED = 4
    }
    
    /// <summary>
    /// NONE is zero, so a field that was never assigned reads as having no expiry type rather than
    /// TTL or TIMESTAMP.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"IdentityWatchExpiryType")]
    public enum IdentityWatchExpiryType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_EXPIRY_TYPE_NONE", Value=0)]
        IDENTITY_WATCH_EXPIRY_TYPE_NONE = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_EXPIRY_TYPE_TTL", Value=1)]
        IDENTITY_WATCH_EXPIRY_TYPE_TTL = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_EXPIRY_TYPE_TIMESTAMP", Value=2)]
        IDENTITY_WATCH_EXPIRY_TYPE_TIMESTAMP = 2
    }
    
    /// <summary>
    /// Numeric order does not follow confidence here: VERY_LOW is 5, above VERY_HIGH at 4.
    /// Comparing raw values would therefore rank a very low match as the most confident, so rank by
    /// member, not by number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"IdentityWatchMatchConfidence")]
    public enum IdentityWatchMatchConfidence
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_CONFIDENCE_UNKNOWN", Value=0)]
        IDENTITY_WATCH_CONFIDENCE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_CONFIDENCE_LOW", Value=1)]
        IDENTITY_WATCH_CONFIDENCE_LOW = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_CONFIDENCE_MEDIUM", Value=2)]
        IDENTITY_WATCH_CONFIDENCE_MEDIUM = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_CONFIDENCE_HIGH", Value=3)]
        IDENTITY_WATCH_CONFIDENCE_HIGH = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_CONFIDENCE_VERY_HIGH", Value=4)]
        IDENTITY_WATCH_CONFIDENCE_VERY_HIGH = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_CONFIDENCE_VERY_LOW", Value=5)]
        IDENTITY_WATCH_CONFIDENCE_VERY_LOW = 5
    }
    
    /// <summary>
    /// Priorities rise with the value from LOW 1 to HIGH 3, so ordering by the integer matches the
    /// names, and UNKNOWN 0 sorts below all of them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"IdentityWatchMatchPriority")]
    public enum IdentityWatchMatchPriority
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_PRIORITY_UNKNOWN", Value=0)]
        IDENTITY_WATCH_PRIORITY_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_PRIORITY_LOW", Value=1)]
        IDENTITY_WATCH_PRIORITY_LOW = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_PRIORITY_MEDIUM", Value=2)]
        IDENTITY_WATCH_PRIORITY_MEDIUM = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_PRIORITY_HIGH", Value=3)]
        IDENTITY_WATCH_PRIORITY_HIGH = 3
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"IdentityWatchStatus")]
    public enum IdentityWatchStatus
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_STATUS_UNKNOWN", Value=0)]
        IDENTITY_WATCH_STATUS_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_STATUS_ACTIVE", Value=1)]
        IDENTITY_WATCH_STATUS_ACTIVE = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_STATUS_PENDING", Value=2)]
        IDENTITY_WATCH_STATUS_PENDING = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_STATUS_REJECTED", Value=3)]
        IDENTITY_WATCH_STATUS_REJECTED = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IDENTITY_WATCH_STATUS_EXPIRED", Value=4)]
        IDENTITY_WATCH_STATUS_EXPIRED = 4,

        // The face enrollments' (021) names; a face no server has reported on yet is virtual (a
        // client-side value, never on the wire).
        Active = IDENTITY_WATCH_STATUS_ACTIVE,
        /// <summary>
        /// Active, Pending and Rejected carry the same numbers as their wire members (1, 2, 3), so
        /// they compare equal and serialize alike. Because each of these values has two names,
        /// ToString or Enum.GetName may return either one.
        /// </summary>
        Pending = IDENTITY_WATCH_STATUS_PENDING,
        Rejected = IDENTITY_WATCH_STATUS_REJECTED,
        /// <summary>
        /// Virtual takes 5, the first number past EXPIRED, so any status added to the wire contract
        /// must skip 5 or it could not be told apart from Virtual.
        /// </summary>
        Virtual = 5
    }
}
