/*
 * Maps hair length categories to protobuf-net enum values 0 to 3, with HAIR_LENGTH_TYPE_UNKNOWN at
 * 0, which is what default(HairLengthType) yields.
 */
namespace Pb.Metadata.Annex {
  [global::ProtoBuf.ProtoContract(Name=@"HairLengthType")]
  public enum HairLengthType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"HAIR_LENGTH_TYPE_UNKNOWN", Value=0)]
    HAIR_LENGTH_TYPE_UNKNOWN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"HAIR_LENGTH_TYPE_BALD", Value=1)]
    HAIR_LENGTH_TYPE_BALD = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"HAIR_LENGTH_TYPE_SHORT", Value=2)]
    HAIR_LENGTH_TYPE_SHORT = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"HAIR_LENGTH_TYPE_LONG", Value=3)]
    HAIR_LENGTH_TYPE_LONG = 3
  }

}
