/*
 * Protobuf-net enum of site object kinds, numbered 0 to 4 without gaps, each attribute repeating
 * its member's name and number.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Legacy.CmnClient.Sites
{

    [global::ProtoBuf.ProtoContract(Name = @"SiteObjectType")]
    public enum SiteObjectType
    {
    /// <summary>
    /// There is no UNKNOWN member, so default(SiteObjectType) and a zero read from the wire both
    /// mean SITE_OBJECT_GROUP.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"SITE_OBJECT_GROUP", Value = 0)]
    SITE_OBJECT_GROUP = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"SITE_OBJECT_DEVICE", Value = 1)]
    SITE_OBJECT_DEVICE = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"SITE_OBJECT_MAP", Value = 2)]
    SITE_OBJECT_MAP = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"SITE_OBJECT_VIEW", Value = 3)]
    SITE_OBJECT_VIEW = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"SITE_OBJECT_WEB_LINK", Value = 4)]
    SITE_OBJECT_WEB_LINK = 4
    }
}
