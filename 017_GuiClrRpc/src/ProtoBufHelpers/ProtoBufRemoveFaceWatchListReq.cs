/*
 * Builds the Watchlist RemoveFaceWatchList request, which names the watch list to delete by its
 * GID alone, and compares requests by that GID.
 */
using GuiClr.App;

using ProtoBuf;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufRemoveFaceWatchListReq : WatchListSvcReq
    {
        public ProtoBufRemoveFaceWatchListReq(IdentityWatchList watchList)
        {
            this.WatchListGid = watchList.Gid;
        }

        public override string MethodName => "RemoveFaceWatchList";

        [ProtoMember(1)]
        public IdentityWatchListGid WatchListGid { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || !GetType().Equals(obj.GetType()))
            {
                return false;
            }

            var req = (ProtoBufRemoveFaceWatchListReq)obj;

            // Only the GID counts; other watch list details play no part.
            return this.WatchListGid == req.WatchListGid;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
