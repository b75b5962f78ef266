using System.Collections.Generic;
using System.Linq;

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

        [ProtoMember(8)]
        public long CreationDate { get; set; }

        [ProtoMember(9)]
        public long LastModifyDate { get; set; }

        [ProtoMember(10)]
        public string CreatorName { get; set; }

        [ProtoMember(11)]
        public string ModifierName { get; set; }

        [ProtoMember(12)]
        public App.Gid CreatorGid { get; set; }

        [ProtoMember(13)]
        public App.Gid ModifierGid { get; set; }

        [ProtoMember(14)]
        public IdentityWatchStatus Status { get; set; }

        [ProtoMember(15)]
        public int Quality { get; set; }

        [ProtoMember(16)]
        public List<ProtoBufIdentityFaceStatusMap> StatusPerServer { get; set; } = new List<ProtoBufIdentityFaceStatusMap>();
    }

    /// <summary>
    /// A face's status on one server (Pb.CmnSys.IdentityWatch.IdentityFaceStatusMap).
    /// </summary>
    [ProtoContract]
    public class ProtoBufIdentityFaceStatusMap
    {
        [ProtoMember(1)]
        public App.Gid ServerGid { get; set; }

        [ProtoMember(2)]
        public IdentityWatchStatus Status { get; set; }
    }

    /// <summary>
    /// A watch list as the Watchlist service takes it (017 ModifyFaceWatchList); the tags are those
    /// of Pb.CmnSys.IdentityWatch.IdentityWatchList.
    /// </summary>
    [ProtoContract]
    public class ProtoBufIdentityWatchList
    {
        public ProtoBufIdentityWatchList()
        {
        }

        /// <summary>
        /// A watch list as the older (directory-stored) watch-list setup writes it back: its
        /// settings, and its faces as the list's watches.
        /// </summary>
        public ProtoBufIdentityWatchList(IAppearanceWatchList watchList)
        {
            Gid = watchList.Gid;
            Confidence = AppearanceWatchConfidenceProtoConvert.Convert((int)watchList.DefaultMinimumMatchConfidence);
            Name = watchList.Name;
            Description = watchList.Description;
            DefaultExpiry = new ProtoBufIdentityWatchExpiry
            {
                ExpiryType = (IdentityWatchExpiryType)(int)watchList.DefaultExpiryType,
                ExpiryValue = ProtoBufTimeConversion.ToInt64(watchList.Duration)
            };
            Watches = watchList.Watches.Select(face => new ProtoBufIdentityWatch
            {
                Gid = face.Gid,
                FaceGid = face.FaceGid,
                Confidence = AppearanceWatchConfidenceProtoConvert.Convert((int)face.MinimumMatchConfidence),
                Name = face.ShortDescription,
                Description = face.LongDescription,
                Expiry = face.Expiry.HasValue && face.Expiry.Value != EagleClr.DateTimeOps.Epoch
                    ? EagleClr.DateTimeOps.DateTimeToNanoSeconds(face.Expiry.Value)
                    : 0,
                Status = face.Status
            }).ToList();
            FaceGids = new List<App.Gid>(watchList.FaceGids);
        }

        [ProtoMember(1)]
        public App.Gid Gid { get; set; }

        [ProtoMember(2)]
        public List<ProtoBufIdentityWatch> Watches { get; set; } = new List<ProtoBufIdentityWatch>();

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
