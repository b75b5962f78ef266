/*
 * Builds the Watchlist AddFaceWatchlistItem request, which adds faces to an existing watch list.
 * It sends the first face's GID and descriptions as flat fields and every face as full face data.
 */
using System.Collections.Generic;
using System.Linq;

using GuiClr.App;

using ProtoBuf;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufAddFaceWatchListItemReq : WatchListSvcReq
    {
        public ProtoBufAddFaceWatchListItemReq(IdentityWatchList watchList, params IdentityFace[] faces)
        {
            // The three flat fields describe only the first face; an empty faces array leaves them
            // null while FaceData stays empty.
            this.ImageGid = faces.FirstOrDefault()?.Gid;
            this.ShortDescription = faces.FirstOrDefault()?.ShortDescription;
            this.LongDescription = faces.FirstOrDefault()?.LongDescription;
            // watchList is read without a null check, so a null watch list throws here.
            this.WatchListGid = watchList.Gid;

            // The first face appears both in the flat fields and as the first FaceData entry;
            // entries keep the order of the faces argument.
            foreach (var face in faces)
            {
                FaceData.Add(new ProtoBufFaceData(face));
            }
        }

        public override string MethodName => "AddFaceWatchlistItem";

        /// <summary>
        /// The constructor never sets DeviceGid.
        /// </summary>
        [ProtoMember(1)]
        public DeviceGid DeviceGid { get; set; }

        [ProtoMember(2)]
        public FaceGid ImageGid { get; set; }

        [ProtoMember(3)]
        public string ShortDescription { get; set; }

        [ProtoMember(4)]
        public string LongDescription { get; set; }

        [ProtoMember(5)]
        public IdentityWatchListGid WatchListGid { get; set; }

        [ProtoMember(6)]
        public IList<ProtoBufFaceData> FaceData { get; set; } = new List<ProtoBufFaceData>();

        public override bool Equals(object obj)
        {
            if (obj == null || !GetType().Equals(obj.GetType()))
            {
                return false;
            }

            var req = (ProtoBufAddFaceWatchListItemReq)obj;

            // All six fields must match, and FaceData is compared element by element in order.
            return this.DeviceGid == req.DeviceGid &&
                   this.ImageGid == req.ImageGid &&
                   this.ShortDescription == req.ShortDescription &&
                   this.LongDescription == req.LongDescription &&
                   this.WatchListGid == req.WatchListGid &&
                   this.FaceData.SequenceEqual(req.FaceData);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
