/*
 * Protobuf reply to AddFaceWatchlistItem, with an overall Error and a per-face error list that
 * starts empty.
 */
using EagleClr;

using ProtoBuf;

using System.Collections.Generic;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufAddFaceWatchListItemRsp : IProtoBufRpcResponse
    {
        [ProtoMember(1)]
        public Error Error { get; set; }

        [ProtoMember(2)]
        public IList<ProtoBufFaceError> SpecificErrors { get; set; } = new List<ProtoBufFaceError>();
    }
}
