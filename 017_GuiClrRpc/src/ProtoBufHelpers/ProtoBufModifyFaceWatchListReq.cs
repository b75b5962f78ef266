/*
 * Builds the Watchlist ModifyFaceWatchList request by converting an application watch list into
 * its protobuf form, including confidence, default expiry and face GIDs. The alias pins
 * IdentityWatchList to the GuiClr.App type.
 */
using GuiClr.App;
using GuiClr.Directory;
using Pb.CmnSys.IdentityWatch;
using IdentityWatchList = GuiClr.App.IdentityWatchList;

using ProtoBuf;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufModifyFaceWatchListReq : WatchListSvcReq
    {
        public ProtoBufModifyFaceWatchListReq(IdentityWatchList watchList)
        {
            // DefaultExpiry pairs the list's default expiry type, cast straight to
            // IdentityWatchExpiryType, with Duration as its value.
            this.WatchList = new ProtoBufIdentityWatchList()
            {
                Gid = watchList.Gid,
                Confidence = AppearanceWatchConfidenceProtoConvert.Convert(watchList.Confidence),
                DefaultExpiry = new ProtoBufIdentityWatchExpiry()
                {
                    ExpiryType = (IdentityWatchExpiryType)watchList.DefaultExpiryType, // The cast should be OK
                    ExpiryValue = watchList.Duration
                },
                Description = watchList.Description,
                Name = watchList.Name
            };

            // FaceGids is copied only when present; a null list leaves the protobuf object's own
            // FaceGids untouched.
            if (watchList.FaceGids != null)
            {
                WatchList.FaceGids = watchList.FaceGids;
            }
        }

        public override string MethodName => "ModifyFaceWatchList";

        [ProtoMember(1)]
        public ProtoBufIdentityWatchList WatchList { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || !GetType().Equals(obj.GetType()))
            {
                return false;
            }

            var req = (ProtoBufModifyFaceWatchListReq)obj;

            // Equality is delegated to ProtoBufIdentityWatchList's Equals.
            return this.WatchList.Equals(req.WatchList);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
