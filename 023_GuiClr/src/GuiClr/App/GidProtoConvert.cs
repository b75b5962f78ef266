/*
 * Serializes an id in protocol-buffer form with protobuf-net: four byte-array parts plus a type
 * tag, with implicit conversions in both directions. Each specific id type converts in through
 * ToPb_. Each conversion out decodes through ToSys_, and the specific-type conversions then narrow
 * the result with an as cast. Because every conversion is implicit, a typed id can be assigned to
 * a proto value and back without casts, and the narrowing direction yields null when the decoded
 * id is of another type. Being a struct, a default value has null arrays and the default GidType.
 */
using System;
using ProtoBuf;

namespace GuiClr.App
{
    [ProtoContract]
    public partial struct GidProtoConvert
    {
        /// <summary>
        /// Tag 1. Tag numbers are what appear on the wire, so changing one breaks reading data
        /// written with the old number.
        /// </summary>
        [ProtoMember(1)]
        public byte[] Id { get; set; }

        /// <summary>
        /// Tag 2. Like the other byte-array parts, this stays null when the field is absent from
        /// the input.
        /// </summary>
        [ProtoMember(2)]
        public byte[] DataStoreId { get; set; }

        /// <summary>
        /// Tag 3, for the server part.
        /// </summary>
        [ProtoMember(3)]
        public byte[] ServerId { get; set; }

        /// <summary>
        /// Tag 4. Tags 5 and 6 are not used by this struct, so the next member is tag 7.
        /// </summary>
        [ProtoMember(4)]
        public byte[] ClusterId { get; set; }

        /// <summary>
        /// Tag 7. It carries the kind of id so that ToSys_ can produce the matching Gid subclass.
        /// </summary>
        [ProtoMember(7)]
        public GidType Type { get; set; }

        /// <summary>
        /// Every typed id converts in through ToPb_; converting out gives the general Gid.
        /// </summary>
        public static implicit operator Gid(GidProtoConvert proto)
        {
            return ToSys_(proto);
        }

        /// <summary>
        /// Each widening operator from here on accepts one concrete id type and forwards it to
        /// ToPb_. Having one per type lets a typed id go straight into a GidProtoConvert without an
        /// explicit cast.
        /// </summary>
        public static implicit operator GidProtoConvert(IdentityProviderGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(MapBuildingGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(MapLevelGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(DataCollectionGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(WebhookGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(FaceGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(IdentityWatchGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(IdentityWatchListGid gid)
        {
            return ToPb_(gid);
        }
        /// <summary>
        /// Example: an AccessControlGid, such as DoorEventInfo.DoorId, converts here by plain
        /// assignment to a GidProtoConvert variable.
        /// </summary>
        public static implicit operator GidProtoConvert(AccessControlGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(InstallerGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(TeachMarkerGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(LprChannelGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(LprWatchListGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(DataFormatGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(WatchItemGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(WatchGroupGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(SharedViewGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(SharedViewSessionGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(LicenseGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(RecordingScheduleTemplateGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(BackupGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(ClientApplicationGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(GroupGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(LinkGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(QueryGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(NotificationGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(LockGid gid)
        {
            return ToPb_(gid);
        }
        /// <summary>
        /// UserGid values pass through ToPb_ exactly like the other specific ids. No type-specific
        /// handling happens in this struct.
        /// </summary>
        public static implicit operator GidProtoConvert(UserGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(BookmarkGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(RuleGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(AlarmGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(TextSourceGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(DeviceGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(DataStoreGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(LoginSessionGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(SiteGroupGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(SiteViewGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(WebLinkGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(MapGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(SavedViewGid gid)
        {
            return ToPb_(gid);
        }
        /// <summary>
        /// Together with the ClusterGid operator below, this covers the server and cluster ids used
        /// in the test-message path.
        /// </summary>
        public static implicit operator GidProtoConvert(ServerGid gid)
        {
            return ToPb_(gid);
        }
        public static implicit operator GidProtoConvert(ClusterGid gid)
        {
            return ToPb_(gid);
        }
        /// <summary>
        /// Catches ids whose static type is the base Gid. A variable declared with a specific id
        /// type picks its more specific operator above, because C# chooses the most specific
        /// user-defined conversion.
        /// </summary>
        public static implicit operator GidProtoConvert(Gid gid)
        {
            return ToPb_(gid);
        }

        /// <summary>
        /// From here on, each conversion decodes through ToSys_ and applies an as cast. If the
        /// decoded id is a different Gid subclass, the result is null instead of an exception, and
        /// since the conversion is implicit this null can appear from a plain assignment, so
        /// callers must check for it.
        /// </summary>
        public static implicit operator ClusterGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as ClusterGid;
        }

        /// <summary>
        /// Example: a proto whose Type describes a cluster, assigned to a ServerGid variable, gives
        /// null unless the object ToSys_ returns is also a ServerGid.
        /// </summary>
        public static implicit operator ServerGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as ServerGid;
        }

        public static implicit operator SavedViewGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as SavedViewGid;
        }

        public static implicit operator MapGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as MapGid;
        }

        public static implicit operator WebLinkGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as WebLinkGid;
        }

        public static implicit operator SiteViewGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as SiteViewGid;
        }

        public static implicit operator SiteGroupGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as SiteGroupGid;
        }

        public static implicit operator LoginSessionGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as LoginSessionGid;
        }

        public static implicit operator DataStoreGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as DataStoreGid;
        }

        /// <summary>
        /// Same narrowing as the others. A device id arriving with another Type tag becomes null
        /// here.
        /// </summary>
        public static implicit operator DeviceGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as DeviceGid;
        }

        public static implicit operator TextSourceGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as TextSourceGid;
        }

        public static implicit operator AlarmGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as AlarmGid;
        }

        public static implicit operator RuleGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as RuleGid;
        }

        public static implicit operator BookmarkGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as BookmarkGid;
        }

        /// <summary>
        /// Returns null rather than a partially filled UserGid when the decoded type does not
        /// match.
        /// </summary>
        public static implicit operator UserGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as UserGid;
        }

        public static implicit operator LockGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as LockGid;
        }

        public static implicit operator NotificationGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as NotificationGid;
        }

        public static implicit operator QueryGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as QueryGid;
        }

        public static implicit operator LinkGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as LinkGid;
        }

        public static implicit operator GroupGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as GroupGid;
        }

        public static implicit operator ClientApplicationGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as ClientApplicationGid;
        }

        public static implicit operator BackupGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as BackupGid;
        }

        public static implicit operator RecordingScheduleTemplateGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as RecordingScheduleTemplateGid;
        }

        public static implicit operator LicenseGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as LicenseGid;
        }

        public static implicit operator SharedViewSessionGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as SharedViewSessionGid;
        }

        public static implicit operator SharedViewGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as SharedViewGid;
        }

        public static implicit operator WatchGroupGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as WatchGroupGid;
        }

        public static implicit operator WatchItemGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as WatchItemGid;
        }

        public static implicit operator DataFormatGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as DataFormatGid;
        }

        public static implicit operator LprWatchListGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as LprWatchListGid;
        }

        public static implicit operator LprChannelGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as LprChannelGid;
        }

        public static implicit operator TeachMarkerGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as TeachMarkerGid;
        }

        public static implicit operator InstallerGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as InstallerGid;
        }

        /// <summary>
        /// Used for door and user ids such as those stored in DoorEventInfo. A mismatched Type tag
        /// yields null.
        /// </summary>
        public static implicit operator AccessControlGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as AccessControlGid;
        }

        public static implicit operator IdentityWatchListGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as IdentityWatchListGid;
        }

        public static implicit operator IdentityWatchGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as IdentityWatchGid;
        }

        public static implicit operator FaceGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as FaceGid;
        }

        public static implicit operator WebhookGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as WebhookGid;
        }

        public static implicit operator DataCollectionGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as DataCollectionGid;
        }

        public static implicit operator MapLevelGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as MapLevelGid;
        }

        public static implicit operator MapBuildingGid(GidProtoConvert proto)
        {
            return ToSys_(proto) as MapBuildingGid;
        }

    /// <summary>
    /// The last narrowing conversion. Like the rest, it relies on ToSys_ choosing the subclass from
    /// the Type tag.
    /// </summary>
    public static implicit operator IdentityProviderGid(GidProtoConvert proto)
    {
        return ToSys_(proto) as IdentityProviderGid;
    }


    }
}
