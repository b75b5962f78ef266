namespace GuiClr.App.Enums
{
    /// <summary>
    /// A list of categories used for DataTracking
    /// </summary>
    public enum DataTrackingCategories
    {
        /// <summary>
        /// Used in the event the category enumeration isn't properly selected or applicable
        /// </summary>
        Invalid,

        /// <summary>
        /// Category used for any tracking events related to Appearance Searching/Filtering
        /// </summary>
        AppearanceSearch,

        /// <summary>
        /// Category used for any tracking events related to Alarm Searching/Filtering/Notifications
        /// </summary>
        AlarmSearch,

        /// <summary>
        /// Category used for any tracking events related to Bookmark Searching/Filtering
        /// </summary>
        BookmarkSearch,

        /// <summary>
        /// Category used for any tracking events related to Clips in the ExportManager's ClipCreationPopup
        /// </summary>
        ClipCreationPopup,

        /// <summary>
        /// Category used for any tracking events related to Event Searching/Filtering
        /// </summary>
        EventSearch,

        /// <summary>
        /// Category used for any tracking events related to Export Functionality
        /// </summary>
        Export,

        /// <summary>
        /// Category used for any tracking events related to Focus Attention
        /// </summary>
        FocusAttention,

        /// <summary>
        /// Category used for any tracking events related to Identity Searching/Filtering
        /// </summary>
        IdentitySearch,

        /// <summary>
        /// Category used for any tracking events related to License Plate Searching/Filtering/Observing
        /// </summary>
        LprSearch,

        /// <summary>
        /// Category used for any tracking events related to Motion Searching/Filtering
        /// </summary>
        MotionSearch,

        /// <summary>
        /// Category used for any tracking events related to New Task Menu Usage
        /// </summary>
        NewTaskMenu,

        /// <summary>
        /// Category used for any tracking events related to POS Searching/Filtering/Observing
        /// </summary>
        PosSearch,

        /// <summary>
        /// Category used for any tracking events related to Revulytics ReachOut Usage
        /// </summary>
        ReachOut,

        /// <summary>
        /// Category used for any tracking events related to Site Login
        /// </summary>
        SiteLogin,

        /// <summary>
        /// Category used for any tracking events related to Visual Searching/Filtering
        /// </summary>
        ThumbnailSearch,

        /// <summary>
        /// Category used for any tracking events related to View Panel Actions
        /// </summary>
        ViewPanel,

        /// <summary>
        /// Category used for any tracking events related to modifying/changing Face Watch Lists
        /// </summary>
        FaceWatchList,

        /// <summary>
        /// Category used for any tracking events related to Dual Authentication Identity Data Retention
        /// </summary>
        IdentityDataRetention,

        /// <summary>
        /// Category used for any tracking events related to the Site Setup Dialog
        /// </summary>
        SiteSetup,

        /// <summary>
        /// Category used for any tracking events related to the Maps Panel
        /// </summary>
        Maps,

        /// <summary>
        /// Category used for any tracking events or their properties related to the Exception Handler
        /// </summary>
        ExceptionHandler,

        /// <summary>
        /// Category used for any tracking events or properties related to the Client Settings Dialog contents
        /// </summary>
        ClientSettings,

        /// <summary>
        /// Category used for any tracking events or their properties related to the Timeline Filters dialog
        /// </summary>
        TimelineFilters,

        /// <summary>
        /// Category used for any tracking events or properties related to the Quick Export functionality
        /// </summary>
        QuickExport,

        /// <summary>
        /// Category used for any tracking events or properties related to the Camera Setup dialog and tabs
        /// </summary>
        CameraSetup,

        /// <summary>
        /// Category used for any tracking events or properties related to the access control panel contents
        /// </summary>
        AccessControl,

        /// <summary>
        /// The names the task menu, export tab, clip creation and ReachOut messages (018) record under.
        /// </summary>
        Product = NewTaskMenu,
        Exports = Export,
        ClipExport = ClipCreationPopup,
        Telemetry = ReachOut,

        /// <summary>
        /// The name the data-tracking entry factory checks for a category not selected.
        /// </summary>
        Unknown = Invalid,

        /// <summary>
        /// The names the setup pages (021) record under: site setup (the analytics server page
        /// among them) and the identity (face) watch lists.
        /// </summary>
        Setup = SiteSetup,
        Evs = SiteSetup,
        IdentityWatchlist = FaceWatchList,
        // The names 029's digital PTZ and bounding box menu use; analytics has a value of its own.
        IntelligentFindCategory = AppearanceSearch,
        Analytics = 27,
        // The map editor and map image export (005).
        Map = Maps,
        // The names 034's search tabs and results record under; a generic search tab, the console,
        // the face descriptions and "all others" have values of their own.
        AlarmsPanel = AlarmSearch,
        Event = EventSearch,
        LicensePlate = LprSearch,
        eSearchTab = MotionSearch,
        SearchPlayIdentity = IdentitySearch,
        Evidence = AppearanceSearch,
        Search = 28,
        Console = 29,
        AllOthers = 30,
        Faces = 31,
        // The door links page's (021) system tree door filter: a value of its own.
        SystemTree = 32,
        // The face watch-list setup's (021) category.
        AlarmsConfiguration = FaceWatchList
    }
}
