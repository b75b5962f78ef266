/*
 * Builds the Watchlist ModifyFace request by converting an identity face into its protobuf form,
 * and compares requests through that converted face.
 */
using GuiClr.App;
using GuiClr.Directory;

using ProtoBuf;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufModifyFaceReq : WatchListSvcReq
    {
        public ProtoBufModifyFaceReq(IdentityFace face)
        {
            // The short description maps to Name and the long description to Description, while
            // confidence passes through AppearanceWatchConfidenceProtoConvert.
            this.Face = new ProtoBufIdentityFace()
            {
               FaceGid = face.Gid,
               Confidence = AppearanceWatchConfidenceProtoConvert.Convert(face.Confidence),
               Expiry = face.Expiry,
               Description = face.LongDescription,
               Name = face.ShortDescription
            };
        }

        public override string MethodName => "ModifyFace";

        [ProtoMember(1)]
        public ProtoBufIdentityFace Face { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || !GetType().Equals(obj.GetType()))
            {
                return false;
            }

            var req = (ProtoBufModifyFaceReq)obj;

            // The result depends on ProtoBufIdentityFace's own Equals.
            return this.Face.Equals(req.Face);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
