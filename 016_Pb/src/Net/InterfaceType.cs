/*
 * Declares the protobuf-net InterfaceType enum: eleven network interface kinds numbered 0 to 10.
 * INTERFACE_TYPE_OTHER at 1 is distinct from INTERFACE_TYPE_UNKNOWN at 0, and 0 is what
 * default(InterfaceType) and an unset value give.
 */
namespace Pb.Net {
  [global::ProtoBuf.ProtoContract(Name=@"InterfaceType")]
  public enum InterfaceType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"INTERFACE_TYPE_UNKNOWN", Value=0)]
    INTERFACE_TYPE_UNKNOWN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INTERFACE_TYPE_OTHER", Value=1)]
    INTERFACE_TYPE_OTHER = 1,
            
    /// <summary>
    /// INTERFACE_TYPE_LOCAL_HOST at 2 and INTERFACE_TYPE_LOOPBACK at 6 are separate members with
    /// separate numbers, so a test for one does not match the other.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"INTERFACE_TYPE_LOCAL_HOST", Value=2)]
    INTERFACE_TYPE_LOCAL_HOST = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INTERFACE_TYPE_ETHERNET", Value=3)]
    INTERFACE_TYPE_ETHERNET = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INTERFACE_TYPE_IEEE80211", Value=4)]
    INTERFACE_TYPE_IEEE80211 = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INTERFACE_TYPE_IEEE1394", Value=5)]
    INTERFACE_TYPE_IEEE1394 = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INTERFACE_TYPE_LOOPBACK", Value=6)]
    INTERFACE_TYPE_LOOPBACK = 6,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INTERFACE_TYPE_TOKEN_RING", Value=7)]
    INTERFACE_TYPE_TOKEN_RING = 7,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INTERFACE_TYPE_PPP", Value=8)]
    INTERFACE_TYPE_PPP = 8,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INTERFACE_TYPE_ATM", Value=9)]
    INTERFACE_TYPE_ATM = 9,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INTERFACE_TYPE_TUNNEL", Value=10)]
    INTERFACE_TYPE_TUNNEL = 10
  }

}
