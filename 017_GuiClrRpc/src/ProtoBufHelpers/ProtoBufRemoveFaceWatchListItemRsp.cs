/*
 * Protobuf reply to RemoveFaceWatchListItem, carrying only its Error.
 */
using EagleClr;

using ProtoBuf;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufRemoveFaceWatchListItemRsp : IProtoBufRpcResponse
    {
        [ProtoMember(1)]
        public Error Error { get; set; }
    }
}
