/*
 * Declares the protobuf-net Superclass enum with five members. SUPERCLASS_UNCERTAIN at 3 is a
 * distinct value from SUPERCLASS_UNKNOWN at 0, which is also what default(Superclass) yields.
 */
namespace Pb.Metadata.Annex {
  [global::ProtoBuf.ProtoContract(Name=@"Superclass")]
  public enum Superclass
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"SUPERCLASS_UNKNOWN", Value=0)]
    SUPERCLASS_UNKNOWN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SUPERCLASS_HUMAN", Value=1)]
    SUPERCLASS_HUMAN = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SUPERCLASS_VEHICLE", Value=2)]
    SUPERCLASS_VEHICLE = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SUPERCLASS_UNCERTAIN", Value=3)]
    SUPERCLASS_UNCERTAIN = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SUPERCLASS_WEAPON", Value=4)]
    SUPERCLASS_WEAPON = 4
  }

}
