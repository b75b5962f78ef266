using System.Collections.Generic;

using Pb.CmnSys.IdentityWatch;
using ProtoBuf;

namespace GuiClr.Directory
{
    /// <summary>
    /// A face of a watch list as the Watchlist service takes it (017 ModifyFace), with the client's
    /// gids; the tags are those of Pb.CmnSys.IdentityWatch.IdentityFace.
    /// </summary>
    [ProtoContract]
    public class ProtoBufIdentityFace
    {
        [ProtoMember(1)]
        public App.Gid FaceGid { get; set; }

        [ProtoMember(2)]
        public IdentityWatchMatchConfidence Confidence { get; set; }

        [ProtoMember(4)]
        public string Name { get; set; }

        [ProtoMember(5)]
        public string Description { get; set; }

        [ProtoMember(6)]
        public long Expiry { get; set; }
    }

    /// <summary>
    /// A watch list as the Watchlist service takes it (017 ModifyFaceWatchList); the tags are those
    /// of Pb.CmnSys.IdentityWatch.IdentityWatchList.
    /// </summary>
    [ProtoContract]
    public class ProtoBufIdentityWatchList
    {
        [ProtoMember(1)]
        public App.Gid Gid { get; set; }

        [ProtoMember(3)]
        public IdentityWatchMatchConfidence Confidence { get; set; }

        [ProtoMember(5)]
        public string Name { get; set; }

        [ProtoMember(6)]
        public string Description { get; set; }

        [ProtoMember(7)]
        public ProtoBufIdentityWatchExpiry DefaultExpiry { get; set; }

        [ProtoMember(8)]
        public ICollection<App.Gid> FaceGids { get; set; } = new List<App.Gid>();
    }

    /// <summary>
    /// When the faces of a watch list expire: a kind and its value (Pb IdentityWatchExpiry).
    /// </summary>
    [ProtoContract]
    public class ProtoBufIdentityWatchExpiry
    {
        [ProtoMember(1)]
        public IdentityWatchExpiryType ExpiryType { get; set; }

        [ProtoMember(2)]
        public long ExpiryValue { get; set; }
    }

    /// <summary>
    /// The client's match confidence (AppearanceWatchConfidence, kept as an int on the watch list
    /// models) and the wire's IdentityWatchMatchConfidence: both count four levels up from 0,
    /// unknown.
    /// </summary>
    public static class AppearanceWatchConfidenceProtoConvert
    {
        public static IdentityWatchMatchConfidence Convert(int confidence) => (IdentityWatchMatchConfidence)confidence;

        public static AppearanceWatchConfidence Convert(this IdentityWatchMatchConfidence confidence) => (AppearanceWatchConfidence)(int)confidence;
    }
}
