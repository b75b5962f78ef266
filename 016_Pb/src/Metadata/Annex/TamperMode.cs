/*
 * Declares the protobuf-net TamperMode enum. Besides UNKNOWN at 0, its members run from 1 to 4:
 * LEARNING, NORMAL, SUSPICIOUS and CONFIRMED. Any code that compares modes by integer depends on
 * this order.
 */
namespace Pb.Metadata.Annex {
  [global::ProtoBuf.ProtoContract(Name=@"TamperMode")]
  public enum TamperMode
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"TAMPER_MODE_UNKNOWN", Value=0)]
    TAMPER_MODE_UNKNOWN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TAMPER_MODE_LEARNING", Value=1)]
    TAMPER_MODE_LEARNING = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TAMPER_MODE_NORMAL", Value=2)]
    TAMPER_MODE_NORMAL = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TAMPER_MODE_SUSPICIOUS", Value=3)]
    TAMPER_MODE_SUSPICIOUS = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TAMPER_MODE_CONFIRMED", Value=4)]
    TAMPER_MODE_CONFIRMED = 4
  }

}
