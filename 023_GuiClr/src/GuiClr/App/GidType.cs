namespace GuiClr.App {
    /// <summary>
    /// Values are implicit, except that 27 and 33 are skipped by the explicit 28 and 34.
    /// </summary>
    public enum GidType {
        None = 0,
        Cluster,
        Server,
        SavedView,
        Map,
        WebLink,
        SiteView,
        SiteGroup,
        LoginSession,
        DataStore,
        Device,
        TextSource,
        Alarm,
        Rule,
        Bookmark,
        User,
        Lock,
        Notification,
        Query,
        Link,
        Group,
        ClientApplication,
        Backup,
        RecordingScheduleTemplate,
        License,
        SharedViewSession,
        SharedView,
        /// <summary>
        /// This is set to 28, so 27 has no name.
        /// </summary>
        WatchGroup = 28,
        WatchItem,
        DataFormat,
        LprWatchList,
        LprChannel,
        /// <summary>
        /// This is set to 34, so 33 has no name.
        /// </summary>
        TeachMarker = 34,
        Installer,
        AccessControl,
        IdentityWatchList,
        IdentityWatch,
        Face,
        Webhook,
        DataCollection,
        MapLevel,
        MapBuilding,
        IdentityProvider,

        /// <summary>
        /// The names DeviceOps (019) uses: a root is a device.
        /// </summary>
        GtServer = Server,
        GtRoot = Device,
        // GidNameConverter (019): a door's or panel's status entry has an access control id.
        AccessControlMemberStatus = AccessControl,
        // SetupPanel's and the site view page's (021) names.
        ClusterEntity = Cluster,
        DeviceEntity = Device,
        /// <summary>The name 034's bookmark panel checks.</summary>
        BOOKMARK = Bookmark,
        // The kinds the map view (020) also accepts dropped on a map; no other name means them.
        Function = 45,
        Dispatch = 46,
        // The setup pages' (021) other names: a site, a server, and a device (or camera).
        CLUSTER = Cluster,
        server = Server,
        device_camera = Device,
        Camera = Device,
        DeviceGid = Device,
        GT_DEVICE = Device,
        // The door links page's (021) door group: an access control id.
        DoorGroup = AccessControl,
    }
}
