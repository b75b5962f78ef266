/*
 * Builds the Watchlist AddFaceWatchList request, which creates a watch list in a given cluster by
 * copying its GID, name and description, and compares requests by value.
 */
using GuiClr.App;

using ProtoBuf;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufAddFaceWatchListReq : WatchListSvcReq
    {
        /// <summary>
        /// Leaves every field null so a caller can fill the properties one by one.
        /// </summary>
        public ProtoBufAddFaceWatchListReq()
        {
            
        }

        /// <summary>
        /// The cluster comes from the caller rather than the watch list; a null watchList throws on
        /// the first read.
        /// </summary>
        public ProtoBufAddFaceWatchListReq(IdentityWatchList watchList, ClusterGid clusterGid)
        {
            this.WatchListGid = watchList.Gid;
            this.Name = watchList.Name;
            this.Description = watchList.Description;
            this.ClusterGid = clusterGid;
        }

        public override string MethodName => "AddFaceWatchList";

        [ProtoMember(1)]
        public IdentityWatchListGid WatchListGid { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }

        [ProtoMember(3)]
        public string Description { get; set; }

        [ProtoMember(4)]
        public ClusterGid ClusterGid { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || !GetType().Equals(obj.GetType()))
            {
                return false;
            }

            var req = (ProtoBufAddFaceWatchListReq)obj;

            // Equality requires all four fields to match.
            return this.WatchListGid == req.WatchListGid &&
                   this.Name == req.Name &&
                   this.Description == req.Description &&
                   this.ClusterGid == req.ClusterGid;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
