/*
 * Declares the protobuf-net enum Gender; each member's schema name and integer match its C# name
 * and value, and 0 is the unknown default.
 */
namespace Pb.Metadata.Annex {
  [global::ProtoBuf.ProtoContract(Name=@"Gender")]
  public enum Gender
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"GENDER_UNKNOWN", Value=0)]
    GENDER_UNKNOWN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GENDER_OTHER", Value=1)]
    GENDER_OTHER = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GENDER_FEMALE", Value=2)]
    GENDER_FEMALE = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GENDER_MALE", Value=3)]
    GENDER_MALE = 3
  }

}
