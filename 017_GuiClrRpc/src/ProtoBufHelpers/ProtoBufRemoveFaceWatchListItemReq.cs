/*
 * Builds the Watchlist RemoveFaceWatchListItem request, which removes one face from one watch list
 * identified by both GIDs.
 */
using GuiClr.App;

using ProtoBuf;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufRemoveFaceWatchListItemReq : WatchListSvcReq
    {
        /// <summary>
        /// The argument order, face first, differs from the field order, which puts the watch list
        /// first.
        /// </summary>
        public ProtoBufRemoveFaceWatchListItemReq(IdentityFace face, IdentityWatchList watchList)
        {
            this.WatchListGid = watchList.Gid;
            this.FaceGid = face.Gid;
        }

        public override string MethodName => "RemoveFaceWatchListItem";

        [ProtoMember(1)]
        public IdentityWatchListGid WatchListGid { get; set; }

        [ProtoMember(2)]
        public FaceGid FaceGid { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || !GetType().Equals(obj.GetType()))
            {
                return false;
            }

            var req = (ProtoBufRemoveFaceWatchListItemReq)obj;

            // Two requests are equal when both GIDs match.
            return this.WatchListGid == req.WatchListGid &&
                   this.FaceGid == req.FaceGid;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
