/*
 * Client feature capabilities, held as bits of a 64-bit flags enum. After the bits come alias
 * names that reuse the same values. Because an alias equals its target, testing Maps and testing
 * maps is the same check.
 */
using System;

namespace GuiClr.App
{
    /// <summary>
    /// Flags makes ToString list the set names separated by commas. The long base is needed because
    /// bits 32 to 61 don't fit a 32-bit int.
    /// </summary>
    [Flags]
    public enum AppCaps_t : long
    {
        /// <summary>
        /// Each member is one bit, so sets combine with OR. For example, setup | maps is 1 + 256 =
        /// 257, and (caps &amp; maps) != 0 tests for maps.
        /// </summary>
        setup = 1L << 0,
        siteView = 1L << 1,
        applyToDevices = 1L << 2,
        armedTiles = 1L << 3,
        bookmarks = 1L << 4,
        closeImagePanels = 1L << 5,
        keyboardPanelSelection = 1L << 6,
        savedViews = 1L << 7,
        maps = 1L << 8,
        webLinks = 1L << 9,
        deviceTreeDeviceProperties = 1L << 10,
        fullScreen = 1L << 11,
        snapshot = 1L << 12,
        audit = 1L << 13,
        import = 1L << 14,
        multiWindow = 1L << 15,
        clientSettings = 1L << 16,
        secondaryViewPanels = 1L << 17,
        joystickSettings = 1L << 18,
        displaySettings = 1L << 19,
        networkingSettings = 1L << 20,
        licensePlateSupport = 1L << 21,
        recordingIndicator = 1L << 22,
        canExit = 1L << 23,
        canLoginLogout = 1L << 24,
        streamingLoopback = 1L << 25,
        authenticateImages = 1L << 26,
        searchDisplayParentSource = 1L << 27,
        tabSynchronization = 1L << 29,
        nonCritialPopUps = 1L << 30,
        /// <summary>
        /// The 1L literal keeps each shift in 64 bits. With an int, 1 &lt;&lt; 31 would be
        /// negative, and 1 &lt;&lt; 32 would wrap back to 1 because an int shift count is masked to
        /// five bits.
        /// </summary>
        clipPlaybackMode = 1L << 31,
        /// <summary>
        /// This is the first bit past 32 bits, with value 4294967296. Casting the enum to int drops
        /// it.
        /// </summary>
        skipRecordingGaps = 1L << 32,
        viewLiveMode = 1L << 33,
        displayLogicalId = 1L << 34,
        displayAdjustmentSettings = 1L << 35,
        imagePreview = 1L << 36,
        securitySettings = 1L << 37,
        virtualMatrixSettings = 1L << 38,
        invalidCredentialsSupport = 1L << 39,
        basicTasks = 1L << 40,
        analyticsExport = 1L << 41,
        intercomPanels = 1L << 42,
        admin = 1L << 43,
        clusterDatabase = 1L << 44,
        defog = 1L << 45,
        schedule = 1L << 46,
        newTaskTab = 1L << 47,
        viewPanels = 1L << 48,
        canAddTabs = 1L << 49,
        /// <summary>
        /// Bits 50 to 61 are the Virtual Matrix limits; a full client leaves them clear.
        /// </summary>
        HideMainWindow = 1L << 50,
        HideQuickSnapshotPanel = 1L << 51,
        HideHistoryPanel = 1L << 52,
        HideLicenseWarningPanel = 1L << 53,
        DisableAliasing = 1L << 54,
        DisableViewGraphSettings = 1L << 55,
        ForceCordovaDefaults = 1L << 56,
        DisableSaveProcess = 1L << 57,
        DisableNonBufferToFileSave = 1L << 58,
        DisableManageLicensesMenu = 1L << 59,
        DisableLicenseServerConfigurationMenu = 1L << 60,
        DisableInspectionRequestMenu = 1L << 61,

        /// <summary>
        /// The names the parts read the capabilities by.
        /// </summary>
        SetupPanel = setup, SetupDetails = setup, CAP_SERVICE = setup,
        /// <summary>
        /// When several names share a value, Enum.ToString may return any one of them. Compare
        /// values, not names.
        /// </summary>
        caps_multipleServers = applyToDevices,
        /// <summary>
        /// An alias adds a name, not a bit: armedPanels, AlertsArmedNextEvent and
        /// CAP_ALARM_REPORTING all test bit 3.
        /// </summary>
        armedPanels = armedTiles, AlertsArmedNextEvent = armedTiles, CAP_ALARM_REPORTING = armedTiles,
        Bookmarks = bookmarks, BOOKMARKS = bookmarks, Bookmarking = bookmarks, MEDIA_INTERFACE = bookmarks,
        CloseChildPanel = closeImagePanels,
        JumpToPanel = keyboardPanelSelection, AC_JumpToPanel = keyboardPanelSelection,
        Views = savedViews, OpenNewSavedView = savedViews,
        Maps = maps,
        WebLinks = webLinks, XENON = webLinks,
        PropertiesView = deviceTreeDeviceProperties, EditDeviceProperties = deviceTreeDeviceProperties, EditClientProperties = deviceTreeDeviceProperties,
        APP_MULTI_FULL_SCREEN = fullScreen,
        ImageSnap = snapshot,
        CAP_SITE_HEALTH = audit,
        Import = import, AC_OPEN_FILE = import,
        OpenNewWindow = multiWindow,
        LprSupport = licensePlateSupport, CAP_LPR = licensePlateSupport,
        /// <summary>
        /// Renumbering a target moves every alias with it, so SiteLogin, LOGIN and CLUSTER always
        /// stay equal to canLoginLogout.
        /// </summary>
        SiteLogin = canLoginLogout, LOGIN = canLoginLogout, CLUSTER = canLoginLogout,
        AppCap_CLIENT_UI_STREAM_LOOPBACK = streamingLoopback,
        VideoAuthenticationFormAccess = authenticateImages,
        ExportDetails = searchDisplayParentSource,
        CLIP_PLAYBACK = clipPlaybackMode, VAS = clipPlaybackMode,
        ViewMain = viewLiveMode,
        MlbPreviewStandAlone = imagePreview,
        InvalidCredentialsSupport = invalidCredentialsSupport,
        CAP_BASIC = basicTasks,
        AnalyticsExport = analyticsExport, AnalyticsExportCap = analyticsExport,
        ApscCreatePanels = intercomPanels,
        ADMIN = admin, Admin = admin,
        CLUSTER_DB = clusterDatabase,
        DEFOG = defog,
        Schedule = schedule,
        NewTaskTab = newTaskTab,
        ViewPanels = viewPanels,
        CanAddTabs = canAddTabs
    }
}
