using Pb.CmnSys.IdentityWatch;
using ProtoBuf;

namespace GuiClr.Directory
{
    /// <summary>
    /// One face on a watch list as the directory holds it, with the client's gids; the tags are
    /// those of Pb.CmnSys.IdentityWatch.IdentityWatch (times in nanoseconds, 0 when unset).
    /// </summary>
    [ProtoContract]
    public class ProtoBufIdentityWatch
    {
        [ProtoMember(1)]
        public App.Gid Gid { get; set; }

        [ProtoMember(2)]
        public IdentityWatchMatchConfidence Confidence { get; set; }

        [ProtoMember(4)]
        public string Name { get; set; }

        [ProtoMember(5)]
        public string Description { get; set; }

        [ProtoMember(6)]
        public long Expiry { get; set; }

        [ProtoMember(10)]
        public App.Gid FaceGid { get; set; }

        [ProtoMember(11)]
        public long CreationDate { get; set; }

        [ProtoMember(12)]
        public long LastModifyDate { get; set; }

        [ProtoMember(13)]
        public string CreatorName { get; set; }

        [ProtoMember(14)]
        public string ModifierName { get; set; }

        [ProtoMember(15)]
        public App.Gid CreatorGid { get; set; }

        [ProtoMember(16)]
        public App.Gid ModifierGid { get; set; }

        [ProtoMember(17)]
        public IdentityWatchStatus Status { get; set; }
    }
}
