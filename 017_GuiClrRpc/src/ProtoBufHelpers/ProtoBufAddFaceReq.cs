/*
 * Builds the Watchlist AddFace request from one or more identity faces, sending every face GID but
 * only a single name and description, and compares requests by value.
 */
using GuiClr.App;

using ProtoBuf;

using System.Collections.Generic;
using System.Linq;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufAddFaceReq : WatchListSvcReq
    {
        /// <summary>
        /// DeviceGid is not set here and stays at its default unless the caller assigns it after
        /// construction.
        /// </summary>
        public ProtoBufAddFaceReq(params IdentityFace[] faces)
        {
            foreach (var face in faces)
            {
                ImageGids.Add(face.Gid);
            }

            // Name and Description come from the first face only; with no faces they stay null
            // while ImageGids stays empty.
            this.Name = faces.FirstOrDefault()?.ShortDescription;
            this.Description = faces.FirstOrDefault()?.LongDescription;
        }

        public override string MethodName => "AddFace";

        [ProtoMember(1)]
        public IList<FaceGid> ImageGids { get; set; } = new List<FaceGid>();

        [ProtoMember(2)]
        public DeviceGid DeviceGid { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public string Description { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || !GetType().Equals(obj.GetType()))
            {
                return false;
            }

            var req = (ProtoBufAddFaceReq)obj;
            // ImageGids must match in the same order, so the same faces added in a different order
            // compare unequal.
            return ImageGids.SequenceEqual(req.ImageGids) &&
                   this.DeviceGid == req.DeviceGid &&
                   this.Name == req.Name &&
                   this.Description == req.Description;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
