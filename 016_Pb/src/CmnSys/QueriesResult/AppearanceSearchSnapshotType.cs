/*
 * Declares the protobuf-net enum for the kind of snapshot in appearance search results: UNKNOWN at
 * 0, which is also the C# default, then FULL_OBJECT at 1 and FACE at 2.
 */
namespace Pb.CmnSys.QueriesResult
{
    [global::ProtoBuf.ProtoContract(Name = @"AppearanceSearchSnapshotType")]
    public enum AppearanceSearchSnapshotType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"APPEARANCE_SEARCH_SNAPSHOT_TYPE_UNKNOWN", Value = 0)]
        APPEARANCE_SEARCH_SNAPSHOT_TYPE_UNKNOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"APPEARANCE_SEARCH_SNAPSHOT_TYPE_FULL_OBJECT", Value = 1)]
        APPEARANCE_SEARCH_SNAPSHOT_TYPE_FULL_OBJECT = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"APPEARANCE_SEARCH_SNAPSHOT_TYPE_FACE", Value = 2)]
        APPEARANCE_SEARCH_SNAPSHOT_TYPE_FACE = 2
    }
}
