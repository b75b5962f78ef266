/*
 * Declares the protobuf-net SrpSecurityZones enum with seven members. Its zero member is INVALID
 * rather than an UNKNOWN member, so default(SrpSecurityZones) and any unset value read as INVALID.
 * Members 1 to 6 carry no type prefix.
 */
namespace Pb.Net {
  [global::ProtoBuf.ProtoContract(Name=@"SrpSecurityZones")]
  public enum SrpSecurityZones
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID", Value=0)]
    INVALID = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"LOCAL_USER", Value=1)]
    LOCAL_USER = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CLUSTER_MEMBER", Value=2)]
    CLUSTER_MEMBER = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHILD_SITE", Value=3)]
    CHILD_SITE = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EPHEMERAL_EXTENDED", Value=4)]
    EPHEMERAL_EXTENDED = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EPHEMERAL_IMMEDIATE", Value=5)]
    EPHEMERAL_IMMEDIATE = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"REMOTE_USER", Value=6)]
    REMOTE_USER = 6
  }

}
