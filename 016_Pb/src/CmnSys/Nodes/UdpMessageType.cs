/*
 * Declares the protobuf-net enum that tags each UDP message between nodes as a poke request or
 * response, either plain or before joining.
 */
namespace Pb.CmnSys.Nodes
{
        
    [global::ProtoBuf.ProtoContract(Name=@"UdpMessageType")]
    public enum UdpMessageType
    {
            
        /// <summary>
        /// INVALID at 0 is what an unset field holds. The remaining values pair up, each odd value
        /// a request followed by its even response, such as 3 and 4.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UDP_MESSAGE_TYPE_INVALID", Value=0)]
        UDP_MESSAGE_TYPE_INVALID = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UDP_MESSAGE_TYPE_POKE_REQ", Value=1)]
        UDP_MESSAGE_TYPE_POKE_REQ = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UDP_MESSAGE_TYPE_POKE_RSP", Value=2)]
        UDP_MESSAGE_TYPE_POKE_RSP = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UDP_MESSAGE_TYPE_PREJOIN_POKE_REQ", Value=3)]
        UDP_MESSAGE_TYPE_PREJOIN_POKE_REQ = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UDP_MESSAGE_TYPE_PREJOIN_POKE_RSP", Value=4)]
        UDP_MESSAGE_TYPE_PREJOIN_POKE_RSP = 4
    }
}
