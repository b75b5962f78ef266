/*
 * Declares the protobuf-net MessageType enum in Pb.Net.Synchrony with seven members. 0 is unknown,
 * and 1 to 6 cover the control and commit tokens, data, data recovery, join and probe messages.
 * The integers are what get encoded, so readers and writers must agree on this numbering.
 */
namespace Pb.Net.Synchrony {
  [global::ProtoBuf.ProtoContract(Name=@"MessageType")]
  public enum MessageType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"MESSAGE_TYPE_UNKNOWN", Value=0)]
    MESSAGE_TYPE_UNKNOWN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MESSAGE_TYPE_CONTROL_TOKEN", Value=1)]
    MESSAGE_TYPE_CONTROL_TOKEN = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MESSAGE_TYPE_COMMIT_TOKEN", Value=2)]
    MESSAGE_TYPE_COMMIT_TOKEN = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MESSAGE_TYPE_DATA", Value=3)]
    MESSAGE_TYPE_DATA = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MESSAGE_TYPE_DATA_RECOVERY", Value=4)]
    MESSAGE_TYPE_DATA_RECOVERY = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MESSAGE_TYPE_JOIN", Value=5)]
    MESSAGE_TYPE_JOIN = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MESSAGE_TYPE_PROBE", Value=6)]
    MESSAGE_TYPE_PROBE = 6
  }

}
