/*
 * Gives the protobuf-net Pattern enum three members: 0 for unknown, and 1 and 2 for the plaid and
 * striped cases.
 */
namespace Pb.Metadata.Annex {
  [global::ProtoBuf.ProtoContract(Name=@"Pattern")]
  public enum Pattern
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"PATTERN_UNKNOWN", Value=0)]
    PATTERN_UNKNOWN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PATTERN_PLAID", Value=1)]
    PATTERN_PLAID = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PATTERN_STRIPED", Value=2)]
    PATTERN_STRIPED = 2
  }

}
