/*
 * Protobuf-net message selecting face watch lists by id (tag 1) or all of them (tag 2). The id
 * list starts empty, so decoding a message without ids leaves an empty list rather than null.
 */
using System.Collections.Generic;

using ProtoBuf;

namespace GuiClr.Directory
{
    [ProtoContract]
    public class ProtoBufRuleParamFaceWatchListList
    {

        [ProtoMember(1)]
        public IList<App.IdentityWatchListGid> WatchListGids { get; set; } = new List<App.IdentityWatchListGid>();

        [ProtoMember(2)]
        public bool IsAllWatchLists { get; set; }
    }
}
