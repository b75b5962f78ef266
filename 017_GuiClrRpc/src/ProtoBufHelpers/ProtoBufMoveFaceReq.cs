/*
 * Builds the Watchlist MoveFace request, which moves one face from a sending watch list to a
 * receiving one by sending only the three GIDs.
 */
using GuiClr.App;

using ProtoBuf;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufMoveFaceReq : WatchListSvcReq
    {
        /// <summary>
        /// Only the GIDs are read from the arguments; a null argument throws here.
        /// </summary>
        public ProtoBufMoveFaceReq(IdentityFace face, IdentityWatchList sendingWatchList, IdentityWatchList receivingWatchList)
        {
            this.FaceGid = face.Gid;
            this.SendingWatchListGid = sendingWatchList.Gid;
            this.ReceivingWatchListGid = receivingWatchList.Gid;
        }

        public override string MethodName => "MoveFace";

        [ProtoMember(1)]
        public FaceGid FaceGid { get; set; }

        [ProtoMember(2)]
        public IdentityWatchListGid SendingWatchListGid { get; set; }

        [ProtoMember(3)]
        public IdentityWatchListGid ReceivingWatchListGid { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || !GetType().Equals(obj.GetType()))
            {
                return false;
            }

            var req = (ProtoBufMoveFaceReq)obj;

            // Direction matters: swapping the sending and receiving lists gives an unequal
            // request.
            return this.FaceGid == req.FaceGid &&
                   this.SendingWatchListGid == req.SendingWatchListGid &&
                   this.ReceivingWatchListGid == req.ReceivingWatchListGid;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
