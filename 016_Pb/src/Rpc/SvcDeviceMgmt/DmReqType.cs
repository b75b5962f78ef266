/*
 * Declares the protobuf-net DmReqType enum: thirteen request kinds numbered 0 to 12.
 * DM_REQ_TYPE_NONE is at 0, so default(DmReqType) and an unset field read as no request.
 */
namespace Pb.Rpc.SvcDeviceMgmt {
  [global::ProtoBuf.ProtoContract(Name=@"DmReqType")]
  public enum DmReqType
  {
          
    [global::ProtoBuf.ProtoEnum(Name=@"DM_REQ_TYPE_NONE", Value=0)]
    DM_REQ_TYPE_NONE = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DM_REQ_TYPE_CONNECT_IP", Value=1)]
    DM_REQ_TYPE_CONNECT_IP = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DM_REQ_TYPE_DISCONNECT", Value=2)]
    DM_REQ_TYPE_DISCONNECT = 2,
            
    /// <summary>
    /// DM_REQ_TYPE_IP_DISC at 3 and its ENDPOINT, IP_RANGE and PORT_RANGE variants at 4 to 6 are
    /// separate numbers, so code handling discovery has to match each of the four values.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"DM_REQ_TYPE_IP_DISC", Value=3)]
    DM_REQ_TYPE_IP_DISC = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DM_REQ_TYPE_IP_DISC_ENDPOINT", Value=4)]
    DM_REQ_TYPE_IP_DISC_ENDPOINT = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DM_REQ_TYPE_IP_DISC_IP_RANGE", Value=5)]
    DM_REQ_TYPE_IP_DISC_IP_RANGE = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DM_REQ_TYPE_IP_DISC_PORT_RANGE", Value=6)]
    DM_REQ_TYPE_IP_DISC_PORT_RANGE = 6,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DM_REQ_TYPE_MODIFY_LOGIN_CRED", Value=7)]
    DM_REQ_TYPE_MODIFY_LOGIN_CRED = 7,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DM_REQ_TYPE_MODIFY_FAILOVER", Value=8)]
    DM_REQ_TYPE_MODIFY_FAILOVER = 8,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DM_REQ_TYPE_CANCEL", Value=9)]
    DM_REQ_TYPE_CANCEL = 9,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DM_REQ_TYPE_CHANGE_ENDPOINT", Value=10)]
    DM_REQ_TYPE_CHANGE_ENDPOINT = 10,
            
    /// <summary>
    /// MODIFY_NETWORK_TYPE and MODIFY_ADVANCED_CONNECTION_SETTINGS at 11 and 12 come after CANCEL
    /// and CHANGE_ENDPOINT, so the modify kinds are not contiguous: they are 7, 8, 11 and 12.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"DM_REQ_TYPE_MODIFY_NETWORK_TYPE", Value=11)]
    DM_REQ_TYPE_MODIFY_NETWORK_TYPE = 11,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DM_REQ_TYPE_MODIFY_ADVANCED_CONNECTION_SETTINGS", Value=12)]
    DM_REQ_TYPE_MODIFY_ADVANCED_CONNECTION_SETTINGS = 12
  }
}
