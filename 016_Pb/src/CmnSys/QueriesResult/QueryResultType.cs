/*
 * Declares the protobuf-net contract enum QueryResultType, which maps seventeen members to the
 * contiguous integers 0 through 16. protobuf-net writes a member as its integer, so both ends of a
 * message must agree on the Value in each ProtoEnumAttribute; the member's position or C# name is
 * not what goes on the wire.
 */
namespace Pb.CmnSys.QueriesResult
{
    using ProtoBuf;
    
    
    /// <summary>
    /// The contract name is given explicitly, so renaming the C# enum alone leaves the name
    /// protobuf-net uses for this type unchanged.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name=@"QueryResultType")]
    public enum QueryResultType
    {
        
        /// <summary>
        /// Zero is default(QueryResultType), so an instance field of this type that is never
        /// assigned reads as this member.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_UNKNOWN", Value=0)]
        QUERY_RESULT_TYPE_UNKNOWN = 0,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_BOOKMARKS", Value=1)]
        QUERY_RESULT_TYPE_BOOKMARKS = 1,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_FEATURE_VECTOR_JOIN", Value=2)]
        QUERY_RESULT_TYPE_FEATURE_VECTOR_JOIN = 2,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_FEATURE_VECTOR_WHOLE", Value=3)]
        QUERY_RESULT_TYPE_FEATURE_VECTOR_WHOLE = 3,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_RECORDINGS", Value=4)]
        QUERY_RESULT_TYPE_RECORDINGS = 4,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_RECORDINGS_EVENT_DESCS", Value=5)]
        QUERY_RESULT_TYPE_RECORDINGS_EVENT_DESCS = 5,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_RULES", Value=6)]
        QUERY_RESULT_TYPE_RULES = 6,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_SYSTEM_EVENTS", Value=7)]
        QUERY_RESULT_TYPE_SYSTEM_EVENTS = 7,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_TRANSACTION_POS", Value=8)]
        QUERY_RESULT_TYPE_TRANSACTION_POS = 8,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_RECORDING_EVENTS", Value=9)]
        QUERY_RESULT_TYPE_RECORDING_EVENTS = 9,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_DETECTION_BOXES", Value=10)]
        QUERY_RESULT_TYPE_DETECTION_BOXES = 10,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_DETECTION_BOX_SUMMARY", Value=11)]
        QUERY_RESULT_TYPE_DETECTION_BOX_SUMMARY = 11,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_APPEARANCE_INFO", Value=12)]
        QUERY_RESULT_TYPE_APPEARANCE_INFO = 12,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_APPEARANCE_SEARCH", Value=13)]
        QUERY_RESULT_TYPE_APPEARANCE_SEARCH = 13,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_APPEARANCE_INFOS_RANGE", Value=14)]
        QUERY_RESULT_TYPE_APPEARANCE_INFOS_RANGE = 14,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_SUPPORTED_FACET_CAPABILITIES", Value=15)]
        QUERY_RESULT_TYPE_SUPPORTED_FACET_CAPABILITIES = 15,
        
        /// <summary>
        /// Values run from 0 to 16 with no gaps. Giving a new member a number already in use would
        /// make existing data with that number read as the new member.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name=@"QUERY_RESULT_TYPE_FACET_INFOS_RANGE", Value=16)]
        QUERY_RESULT_TYPE_FACET_INFOS_RANGE = 16,
    }
}
