/*
 * Enumerates eleven protobuf-net subclasses, numbered 0 through 10, covering human body and face,
 * several vehicle kinds and two gun kinds. The numbers form a flat list with no grouping by range,
 * so which Superclass a subclass belongs to cannot be read from its value.
 */
namespace Pb.Metadata.Annex {
  [global::ProtoBuf.ProtoContract(Name=@"Subclass")]
  public enum Subclass
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"SUBCLASS_UNKNOWN", Value=0)]
    SUBCLASS_UNKNOWN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SUBCLASS_HUMAN_BODY", Value=1)]
    SUBCLASS_HUMAN_BODY = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SUBCLASS_HUMAN_FACE", Value=2)]
    SUBCLASS_HUMAN_FACE = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SUBCLASS_BICYCLE", Value=3)]
    SUBCLASS_BICYCLE = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SUBCLASS_CAR", Value=4)]
    SUBCLASS_CAR = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SUBCLASS_MOTORCYCLE", Value=5)]
    SUBCLASS_MOTORCYCLE = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SUBCLASS_BUS", Value=6)]
    SUBCLASS_BUS = 6,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SUBCLASS_TRUCK", Value=7)]
    SUBCLASS_TRUCK = 7,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SUBCLASS_BOAT", Value=8)]
    SUBCLASS_BOAT = 8,
            
    /// <summary>
    /// SUBCLASS_SHORT_GUN and SUBCLASS_LONG_GUN take 9 and 10, after the vehicle members. A new
    /// member needs a new number, because reusing one changes what stored values decode to.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SUBCLASS_SHORT_GUN", Value=9)]
    SUBCLASS_SHORT_GUN = 9,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SUBCLASS_LONG_GUN", Value=10)]
    SUBCLASS_LONG_GUN = 10
  }

}
