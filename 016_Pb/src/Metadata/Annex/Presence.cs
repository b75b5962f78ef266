/*
 * Encodes presence as a protobuf-net enum; PRESENCE_NOT_DETECTED is 2, not 0, so an unset value
 * means unknown rather than not detected.
 */
namespace Pb.Metadata.Annex {
  [global::ProtoBuf.ProtoContract(Name=@"Presence")]
  public enum Presence
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"PRESENCE_UNKNOWN", Value=0)]
    PRESENCE_UNKNOWN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PRESENCE_DETECTED", Value=1)]
    PRESENCE_DETECTED = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PRESENCE_NOT_DETECTED", Value=2)]
    PRESENCE_NOT_DETECTED = 2
  }

}
