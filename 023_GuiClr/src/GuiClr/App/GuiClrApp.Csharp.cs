using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using CmnClient.Login;
using LoginResult_t = CmnClient.LoginResult_t;
using CmnSys;
using CmnSys.Nodes;
using CmnSys.Rpc;
using EagleClr;
using GuiClr.SavedViews;
using NativeLayouts;

namespace GuiClr.App
{
    /// <summary>
    /// The values fall into numeric bands: view and playback actions use 0–35, panel and camera
    /// actions 100–110, timeline actions 200–206, PTZ start actions 1000–1100, stop actions
    /// 2000–2100, audio 2500–2502 and keypad entry from 10000. Numbers may be stored or sent
    /// outside this enum, so existing values must stay fixed.
    /// </summary>
    public enum InputActionType : int
    {
        none = 0,
        playPause = 1,
        play = 2,
        pause = 3,
        fwdOneFrame = 4,
        backOneFrame = 5,
        fwdOneSecond = 6,
        backOneSecond = 7,
        fwdFiveSeconds = 8,
        backFiveSeconds = 9,
        nextWindow = 10,
        previousWindow = 11,
        nextTab = 12,
        previousTab = 13,
        nextView = 14,
        previousView = 15,
        snapshot = 16,
        toggleFullScreen = 17,
        /// <summary>
        /// The layout numbers do not follow the names: layout9 is 18 while layout1 is 21. Code must
        /// map by name and never do arithmetic on the value.
        /// </summary>
        layout9 = 18,
        layout7 = 19,
        layout8 = 20,
        layout1 = 21,
        layout10 = 22,
        layout2 = 23,
        layout3 = 24,
        layout4 = 25,
        layout5 = 26,
        layout6 = 27,
        layoutNext = 28,
        layoutPrevious = 29,
        goLive = 30,
        goPlayback = 31,
        toggleCycleTabs = 32,
        loadSavedView = 33,
        closeView = 34,
        selectLayout = 35,
        toggleListen = 100,
        toggleManualRecording = 101,
        triggerDigitalOutput = 102,
        focusPanel = 103,
        ackAlarm = 104,
        closePanel = 105,
        selectPanel = 106,
        selectCamera = 107,
        speak = 108,
        nextCamera = 109,
        previousCamera = 110,
        timelineZoomIn = 200,
        timelineZoomOut = 201,
        fwdOneStep = 202,
        backOneStep = 203,
        replay30Seconds = 204,
        replay60Seconds = 205,
        replay90Seconds = 206,
        /// <summary>
        /// For ptzPresetGoN the value is 1000 + N - 1, so preset 1 is 1000 and preset 9 is 1008.
        /// Pattern runs begin at 1010, aux runs at 1020 and aux stops at 1030, with the same offset
        /// of N - 1.
        /// </summary>
        ptzPresetGo1 = 1000,
        ptzPresetGo2 = 1001,
        ptzPresetGo3 = 1002,
        ptzPresetGo4 = 1003,
        ptzPresetGo5 = 1004,
        ptzPresetGo6 = 1005,
        ptzPresetGo7 = 1006,
        ptzPresetGo8 = 1007,
        ptzPresetGo9 = 1008,
        ptzPatternRun1 = 1010,
        ptzPatternRun2 = 1011,
        ptzPatternRun3 = 1012,
        ptzPatternRun4 = 1013,
        ptzAuxRun1 = 1020,
        ptzAuxRun2 = 1021,
        ptzAuxRun3 = 1022,
        ptzAuxRun4 = 1023,
        ptzAuxRun5 = 1024,
        ptzAuxRun6 = 1025,
        ptzAuxRun7 = 1026,
        ptzAuxRun8 = 1027,
        ptzAuxStop1 = 1030,
        ptzAuxStop2 = 1031,
        ptzAuxStop3 = 1032,
        ptzAuxStop4 = 1033,
        ptzAuxStop5 = 1034,
        ptzAuxStop6 = 1035,
        ptzAuxStop7 = 1036,
        ptzAuxStop8 = 1037,
        ptzOpenIris = 1040,
        ptzCloseIris = 1041,
        ptzFocusNear = 1042,
        ptzFocusFar = 1043,
        ptzToggleMenu = 1044,
        ptzPresetGo = 1050,
        ptzPatternRun = 1051,
        auxStart = 1052,
        auxStop = 1053,
        ptzToggle = 1100,
        /// <summary>
        /// There is no single offset between a stop action and its start: ptzOpenIris is 1040 but
        /// ptzOpenIrisStop is 2000, and speak is 108 but speakStop is 2100.
        /// </summary>
        ptzOpenIrisStop = 2000,
        ptzCloseIrisStop = 2001,
        ptzFocusNearStop = 2002,
        ptzFocusFarStop = 2003,
        speakStop = 2100,
        audioStart = 2500,
        audioMid = 2501,
        audioStop = 2502,
        /// <summary>
        /// For a digit the value is 10000 plus that digit, so value - 10000 gives 0–9 for digit0
        /// through digit9. clear and enter sit just above, at 10010 and 10011.
        /// </summary>
        digit0 = 10000,
        digit1 = 10001,
        digit2 = 10002,
        digit3 = 10003,
        digit4 = 10004,
        digit5 = 10005,
        digit6 = 10006,
        digit7 = 10007,
        digit8 = 10008,
        digit9 = 10009,
        clear = 10010,
        enter = 10011,
        /// <summary>
        /// The names the view window's input manager and actions (018) use: the native actions
        /// above under the keyboard and controller names.
        /// </summary>
        None = none,
        Snapshot = snapshot,
        NextCamera = nextCamera,
        PreviousCamera = previousCamera,
        ToggleFullScreen = toggleFullScreen,
        SetViewLayout1 = layout1,
        SetViewLayout2 = layout2,
        SetViewLayout3 = layout3,
        SetViewLayout4 = layout4,
        SetViewLayout5 = layout5,
        SetViewLayout6 = layout6,
        SetViewLayout7 = layout7,
        SetViewLayout8 = layout8,
        SetViewLayout9 = layout9,
        SetViewLayout10 = layout10,
        SetViewLayoutRight = layoutNext,
        SetViewLayoutJoystick = selectLayout,
        SetViewLayoutLeft = layoutPrevious,
        SetViewPanelLive = goLive,
        SetViewPanelPlayback = goPlayback,
        ToggleCycleTabs = toggleCycleTabs,
        OpenSavedView = loadSavedView,
        SelectAdjacentWindowNext = nextWindow,
        SelectAdjacentWindowPrev = previousWindow,
        SelectAdjacentTabNext = nextTab,
        SelectAdjacentTabPrev = previousTab,
        SelectAdjacentChildPanelNext = nextView,
        SelectAdjacentChildPanelPrev = previousView,
        CloseChildPanel = closePanel,
        CloseTabPanel = closeView,
        ToggleFocusPanel = focusPanel,
        JumpToPanel = selectPanel,
        Acknowledge = ackAlarm,
        Listen = toggleListen,
        Record = toggleManualRecording,
        DigitalOutput = triggerDigitalOutput,
        StartSpeak = speak,
        StopSpeak = speakStop,
        StartAudio = audioStart,
        MidAudio = audioMid,
        StopAudio = audioStop,
        TimelineZoomIn = timelineZoomIn,
        TimelineZoomOut = timelineZoomOut,
        AdvanceFrame = fwdOneFrame,
        RewindFrame = backOneFrame,
        IA_RECORD_INSTANT_REPLAY_30 = replay30Seconds,
        IA_RECORD_INSTANT_REPLAY_60 = replay60Seconds,
        IA_RECORD_INSTANT_REPLAY_90 = replay90Seconds,
        OpenIris = ptzOpenIris,
        CloseIris = ptzCloseIris,
        StartFocusNear = ptzFocusNear,
        StartFocusFar = ptzFocusFar,
        StopNearFocus = ptzFocusNearStop,
        StopFarFocus = ptzFocusFarStop,
        InputPTZ_JogWheelFocusNearStop = ptzFocusNearStop,
        InputPTZ_JogWheelFocusFarStop = ptzFocusFarStop,
        InputPTZ_StartAux = auxStart,
        InputPTZ_StopAux = auxStop,
        InputPTZ_GenericGoToPreset1 = ptzPresetGo1,
        InputPTZ_GenericGoToPreset9 = ptzPresetGo9,
        InputPTZ_GenericRunPattern1 = ptzPatternRun1,
        InputPTZ_GenericRunTour4 = ptzPatternRun4,
        InputPTZ_GenericStartAuxAction1 = ptzAuxRun1,
        InputPTZ_GenericStartAuxAction8 = ptzAuxRun8,
        InputPTZ_GenericStopAuxAction1 = ptzAuxStop1,
        InputPTZ_GenericStopAuxAction8 = ptzAuxStop8,
        IA_PTZ_GO_TO_PRESET = ptzPresetGo,
        IA_PTZ_RUN_PATTERN_TOURS = ptzPatternRun,
        /// <summary>
        /// A controller's dialog navigation, offered to the foreground window before any command;
        /// the input manager tests the range InIncreaseValue to InXboxKey_Start, so it stays one
        /// contiguous block.
        /// </summary>
        InIncreaseValue = 20000,
        InDecreaseValue = 20001,
        InIncreaseValueSlow = 20002,
        InDecreaseValueSlow = 20003,
        InIncreaseValueMedium = 20004,
        InDecreaseValueMedium = 20005,
        InNextField = 20006,
        InPreviousField = 20007,
        InNextPage = 20008,
        InPreviousPage = 20009,
        InXboxKey_Back = 20010,
        InXboxKey_Start = 20011,
        InTrigger_Left = 20020,
        InTrigger_Right = 20021,
        /// <summary>
        /// A view panel's control-state shortcut, and the controller's camera settings commands
        /// (auxiliaries, brightness, flicker, temperature, effects, picture, power) that a PTZ
        /// camera takes by name.
        /// </summary>
        ControlStateInputAction = 20100,
        IA_PTZ_AUX_IRIS = 20200,
        IA_PTZ_AUX_WIPER = 20201,
        IA_PTZ_BRIGHTNESS_DAY_ON = 20202,
        IA_PTZ_BRIGHTNESS_NIGHT_ON = 20203,
        IA_PTZ_BRIGHTNESS_DAY_IN = 20204,
        IA_PTZ_BRIGHTNESS_DAY_OUT = 20205,
        IA_PTZ_BRIGHTNESS_NIGHT_IN = 20206,
        IA_PTZ_BRIGHTNESS_NIGHT_OUT = 20207,
        IA_PTZ_BRIGHTNESS_DAY_NIGHT_WIDE_DYNAMIC = 20208,
        IA_PTZ_BRIGHTNESS_DAY_SB_LC = 20209,
        IA_PTZ_BRIGHTNESS_NIGHT_SB_LC = 20210,
        IA_PTZ_FLICKER_OFF = 20211,
        IA_PTZ_FLICKER_50HZ = 20212,
        IA_PTZ_FLICKER_60HZ = 20213,
        IA_PTZ_FLICKER_AUTO = 20214,
        IA_PTZ_TEMPERATURE_INCREASE = 20215,
        IA_PTZ_TEMPERATURE_DECREASE = 20216,
        IA_PTZ_TEMPERATURE_VALUE = 20217,
        IA_PTZ_VIDEO_EFFECT_NONE = 20218,
        IA_PTZ_VIDEO_EFFECT_NEG_GRAY = 20219,
        IA_PTZ_VIDEO_EFFECT_EDGE = 20220,
        IA_PTZ_VIDEO_EFFECT_POSTERIZE = 20221,
        IA_PTZ_VIDEO_EFFECT_MOVEMENT_MARK = 20222,
        IA_PTZ_PICTURE_ROTATION = 20223,
        IA_PTZ_PICTURE_FLIP = 20224,
        IA_PTZ_PICTURE_MIRROR = 20225,
        IA_PTZ_PICTURE_SEPIA = 20226,
        IA_PTZ_POWER_DOWN = 20227,
        IA_PTZ_PRESET_EFFECTS_SECOND = 20228,
        IA_PTZ_PRESET_EFFECTS_TIMES = 20229,
        IA_PTZ_PRESET_EFFECTS_SUB = 20230
    }

    public enum InputFeedback : int
    {
        playing = 1,
        panelMaximized = 2,
        panelAlarmActive = 3,
        panelRecording = 4,
        panelAudioActive = 5,
        ptzActive = 6,
        viewCycleActive = 7,
        viewFullScreen = 8,
        viewLive = 9,
        viewPlayback = 10,
        /// <summary>
        /// The names the view window's input manager (018) sets the controller's lights by.
        /// </summary>
        PlayPause = playing,
        SingleView = panelMaximized,
        Alarm = panelAlarmActive,
        Recording = panelRecording,
        AudioOutput = panelAudioActive,
        PanZoom = ptzActive,
        Slideshow = viewCycleActive,
        FullScreen = viewFullScreen,
        LiveView = viewLive,
        TrimMode = viewPlayback
    }


    delegate void InteropDeviceCmdResultHandler(uint A_0, int A_1);

    unsafe delegate void InteropLockedHandler(ClientContext* A_0, LockInfo* A_1, LockInfo* A_2);

    /// <summary>
    /// The bool is marshalled as one byte (U1) to match a native one-byte bool, not the default
    /// four-byte Win32 BOOL; without it the flag would be read from the wrong width.
    /// </summary>
    unsafe delegate void InteropPtzTourActiveHandler(ClientContext* A_0, [MarshalAs(UnmanagedType.U1)] bool A_1);

    unsafe delegate void InteropSiteViewHandler(SiteViewData* A_0);

    unsafe delegate void InteropSiteViewIdHandler(SiteViewGidNative* A_0);

    /// <summary>
    /// This form carries the managed ViewRequestResultHandler next to the native result, so the
    /// native side can pass it back.
    /// </summary>
    unsafe delegate void InteropViewRequestCbResultHandler(int error, OpaqueBlock16_109* pResult, ViewRequestResultHandler cb);

    unsafe delegate void InteropViewRequestResultHandler(int error, OpaqueBlock16_109* pResult);

    public delegate void IotaHandler(Iotas.Iota A_0);

    /// <summary>
    /// The members are separate bits, so one event can carry several kinds at once: down | up is 5.
    /// </summary>
    [Flags]
    public enum KeyEventType : int
    {
        none = 0,
        down = 1,
        repeat = 2,
        up = 4,
        /// <summary>
        /// The names the view window's shortcuts (018) use.
        /// </summary>
        KeyDown = down,
        Pressed = down,
        Repeat = repeat,
        KeyUp = up,
        Released = up,
        OnKeyDown = down,
        OnKeyRepeat = repeat,
        OnKeyUp = up,
        None = none,
        /// <summary>
        /// Every event: a lookup made with it matches a shortcut of any event.
        /// </summary>
        Any = down | repeat | up
    }

    public enum LensType : int
    {
        None = 0,
        ImvA0v = 1,
        ImvA8trt = 2,
        ImvA1ust = 3,
        Oncam1 = 4,
        Vivotek = 5,
        Generic = 6,
        GenericNone = 7,
        // The dewarp page's (021) names: no lens, and a lens no member here names (a free value).
        LensTypeNone = None,
        LensTypeEagleCy3220 = 8
    }

    public delegate void LicenseAttentionHandler();

    /// <summary>
    /// The embedded classes at 64–68 all have bit 6 set and the OEM classes at 128–129 have bit 7
    /// set. oem1 (128) is declared after oem2 (129) and has the lower value.
    /// </summary>
    public enum LicenseServerClass : int
    {
        enterprise = 0,
        standard = 1,
        core = 2,
        ralvibexEmbeddedEnterprise = 64,
        ralvibexEmbeddedCore = 65,
        ralvibexEmbeddedH4 = 66,
        ralvibexEmbeddedMvaas = 67,
        ralvibexEmbeddedAnalytics = 68,
        oem2 = 129,
        oem1 = 128,
        universal = 255,
        // The licensing dialogs' (021) names: the default edition of a multi-server site is
        // enterprise; a group licence block and the demo request's private class have no
        // counterpart here, so no server sends them.
        DefaultLicense = enterprise,
        GroupLicense = 256,
        Private = 257,
        // The licensing pages' (021) names for the same classes; a cluster's licence block is the
        // group licence.
        Enterprise = enterprise,
        Standard = standard,
        ClusterLicenses = GroupLicense,
        k_Enterprise = enterprise,
        k_Standard = standard,
        k_Core = core,
        k_EmbeddedEnterprise = ralvibexEmbeddedEnterprise,
        k_EmbeddedCore = ralvibexEmbeddedCore,
        k_H4 = ralvibexEmbeddedH4,
        k_OEM1 = oem1,
        k_OEM2 = oem2
    }

    unsafe delegate void LicenseUpdateHandler(OpaqueBlock16_038* pUpdate);

    public delegate void LinkHandler(Link link);

    public delegate void LinkListHandler(IEnumerable<Link> addedLinks, IEnumerable<LinkGid> removedLinks);

    public enum LinkType : int
    {
        Undefined = 0,
        DigitalInput = 1,
        DigitalOutput = 2,
        AudioInput = 3,
        AudioOutput = 4,
        TextSource = 5,
        AnalyticChannel = 6,
        AccessControlDoor = 7,
        AccessControlInput = 8,
        AudioInputReplay = 9,
        // The server-to-camera analytics link DeviceOps (019) follows.
        LtAnalyticsDevice = 10,
        LT_IEL_METADATA_MEDIAPLANE = LtAnalyticsDevice,
        // The door's linked devices (019 ViewDoorLinkedDevicesCommand).
        LINK_USER2_TARGET_ACM = AccessControlDoor,
        // The names 029 uses for the door links whose target is a camera.
        CameraToAccessControl = AccessControlDoor,
        AccessControlDoorNotificationLink = AccessControlDoor,
        CanShowDoorSwipesFor = AccessControlDoor,
        // The access control link proxies' (021) base: no link type chosen.
        None = Undefined,
        // The analytics pages' (021): a server's source devices are its analytics devices; the
        // link to a device connection's destination has no counterpart here (a free value).
        LT_SOURCE_DEVICES = LtAnalyticsDevice,
        DeviceConnectionDestination = 11,
        // The Rialto analytics page's (021) link from a device to its analytics device.
        DeviceAnalytic = LtAnalyticsDevice,
        // The speaker page's (021) audio link of a speaker, and the links tree's (021) type
        // before one is set.
        Audio = AudioOutput,
        Empty = Undefined,
        // The microphone page's (021) link from a microphone to the camera it is heard with.
        InputCompositeAudio = AudioInput,
        // The door links page's (021) link from a door to a camera.
        SiteViewCamera = AccessControlDoor,
        DoorAccessControlEntity = AccessControlDoor,
        // The server analytics page's (021) link from a server to its analytics source devices.
        AnalyticSource = LtAnalyticsDevice,
        // The motion page's (021) link from a device to the device its analytics are linked to.
        AssociatedAnalytics = LtAnalyticsDevice,
        // The analytics event pages' (021) links with no counterpart here (free values): from a PTZ
        // head to the device it is an alias of (a double-head PTZ's parent), from a channel to the
        // device overriding its analytics, and to the proxy device holding shared event rules.
        AliasList = 12,
        DoubleHeadPtzParent = AliasList,
        ChannelAnalyticOverride = 13,
        AnalyticProxyDevice = 14
    }

    unsafe delegate void LinksUpdateHandler(OpaqueBlock16_032* pUpdate);

    /// <summary>
    /// bAttemptedAutoLogin is marshalled as a one-byte bool to match the native signature.
    /// </summary>
    unsafe delegate void LoginCbHandler(LoginResult_t* result, LoginHandleSlot* properties, [MarshalAs(UnmanagedType.U1)] bool bAttemptedAutoLogin);

    /// <summary>
    /// The Size of 32 bytes sets the managed size to match the native object; only the first 8
    /// bytes are declared as a field, and the runtime pads the rest, so the Size value must change
    /// if the native layout does.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    struct LoginManagerNativeImpl
    {
        long bzpo;
    }

    public enum LoginResult : int
    {
        Success = 0,
        BadPassword = 1,
        PasswordExpired = 2,
        SamePassword = 3,
        UserDisabled = 4,
        MaxClients = 5,
        NoUser = 6,
        NoOsCreds = 7,
        AlreadyAuthenticated = 8,
        SslError = 9,
        ServerClassConflict = 10,
        VendorIdConflict = 11,
        MaxServers = 12,
        Failure = 13,
        LicenseViolation = 14,
        AccessDenied = 15,
        InternalError = 16,
        SameSecondaryUser = 17,
        IneligibleSecondaryUser = 18,
        AlreadyDualAuthorized = 19,
        SuccessSecondaryLogin = 20,
        TotpCodeRequired = 21,
        TotpCodeIncorrect = 22,
        ForceLogoutComplete = 23,
        ForcedLogoutFailure = 24,
        ForcedLogoutAccessDenied = 25,
        Cancel = 26,

        /// <summary>
        /// The names the login steps, the login panel and the tree read the results by.
        /// </summary>
        Successful = Success, LoggedOn = Success,
        LoginFailed = BadPassword, DeniedClientDown = BadPassword,
        DeniedPasswordExpired = PasswordExpired,
        PasswordExpiredSame = SamePassword, DeniedPasswordSameAsExpired = SamePassword,
        PasswordOrUserNameInvalid = UserDisabled, DeniedUserDisabled = UserDisabled,
        UserAlreadyLoggedIn = MaxClients, DeniedMaxClientsReached = MaxClients,
        InvalidUserName = NoUser, DeniedUserNotFound = NoUser,
        OSCredentialsRejected = NoOsCreds, DeniedInvalidOsCredentials = NoOsCreds,
        UserAlreadyLoggedInSameEnvironment = AlreadyAuthenticated, DeniedAlreadyAuthenticated = AlreadyAuthenticated, Authenticated = AlreadyAuthenticated,
        SslUnsupportedProtocol = SslError, DeniedSslError = SslError,
        KeyConflictServerClass = ServerClassConflict, DeniedServerClassConflict = ServerClassConflict,
        KeyConflictServerVendorId = VendorIdConflict, DeniedServerVendorIdConflict = VendorIdConflict,
        KeyConflictNumMaxServers = MaxServers, DeniedServerMaxServersConflict = MaxServers,
        LoginFailedUnknownError = Failure,
        LicenseErrorUserCountExceeded = LicenseViolation, DeniedLicenseViolation = LicenseViolation,
        UnexpectedErrorDuringLogin = InternalError, DeniedInternalError = InternalError,
        TwoFactorSetup = TotpCodeRequired,
        TotpIncorrect = TotpCodeIncorrect
    }

    public enum LoginResultCondition : int
    {
        LoginComplete = 0,
        SystemInfoAvailable = 1,
        None = 2,
        OnlyAfterLoginComplete = LoginComplete,
        OnlyAfterSystemInfoLoaded = SystemInfoAvailable
    }

    public delegate void LoginResultEnumHandler(LoginResult result);

    /// <summary>
    /// totpKey and otherSessions travel with the result and may not apply to every LoginResult
    /// value.
    /// </summary>
    public delegate void LoginResultHandler(ClusterGid id, LoginResult result, List<LoginResultOtherSession> otherSessions, int minimumPasswordStrength, byte[] totpKey);

    public delegate void LoginSessionInfoHandler(LoginSessionInfo pLoginSessionInfo);

    public delegate void LoginSessionInfoListHandler(IEnumerable<LoginSessionInfo> pAddedLoginSessions, IEnumerable<LoginSessionGid> pRemovedLoginSessions);

    unsafe delegate void LoginSessionInfosUpdateHandler(OpaqueBlock16_039* pUpdate);

    /// <summary>
    /// The handler returns a Task so that the caller can await the token exchange before it
    /// continues.
    /// </summary>
    public delegate Task LoginSuccessSessionTokenExchangeHandler(ClusterGid id, byte[] resultLoginSessionToken);

    public enum LoginType : int
    {
        Manual = 0,
        Auto = 1,
        FollowSettingsManager = 2
    }

    public delegate void LprMatchEventHandler(LicensePlateMatchNotification newNotification);

    public delegate void MapInfoHandler(MapInfo map);

    public delegate void MapInfoListHandler(IEnumerable<MapInfo> addedMaps, IEnumerable<MapGid> removedMaps);

    unsafe delegate void MapUpdateHandler(OpaqueBlock16_033* pUpdate);

    /// <summary>
    /// The high byte of each value gives the media category. value &gt;&gt; 8 is 1 for Raw and
    /// images, 2 for video, 3 for audio and 4 for text. For example, VidH265 is 516 and 516
    /// &gt;&gt; 8 is 2. Unknown (0) falls in no category.
    /// </summary>
    public enum MediaCoding : int
    {
        Unknown = 0,
        Raw = 256,
        ImgLossless = 257,
        ImgJp2k = 258,
        ImgJpeg = 259,
        ImgPng = 260,
        VidMpeg4 = 512,
        VidH264 = 513,
        VidVC1 = 514,
        VidMosaic = 515,
        VidH265 = 516,
        AudRaw = 768,
        AudG711 = 769,
        AudG726 = 770,
        AudAac = 771,
        TextDataAvg = 1024
    }

    /// <summary>
    /// The members are single bits, so any mix of retention kinds can be combined into one mask.
    /// </summary>
    [Flags]
    public enum MetadataRetentionCaps : int
    {
        lpr = 1,
        appearance = 2,
        face = 4,
        appearanceAudit = 8,
        // The privacy page's (021) names: plate reads, appearance and face events; the appearance
        // metadata's own retention has no counterpart here (a free bit).
        LprMain = lpr,
        BodyZonesAppearance = appearance,
        FaceEvent = face,
        BodyZonesMetadata = 16
    }

    public enum MotionState : int
    {
        unknown = 0,
        moving = 1,
        stopped = 2,
        // The name 029's bounding box overlay uses.
        Stationary = stopped
    }

    /// <summary>
    /// The site list and its settings name the same three values otherwise: Unknown, LocalNetwork
    /// (a site reached inside the corporate network) and InternetConnection (from outside).
    /// </summary>
    public enum NetworkConnectionType : int
    {
        UNSET = 0,
        LAN = 1,
        WAN = 2,
        Unknown = UNSET,
        LocalNetwork = LAN,
        InternetConnection = WAN,
        NetworkConnectionType_RemoteCorp = LAN,
        NetworkConnectionType_RemoteInternet = WAN
    }

    public delegate void NetworkConnectionTypeHandler(NetworkConnectionType type);

    unsafe delegate void NodeServiceAddResponseHandler(AddServerNodeResult_t* result, EagleClr.ErrorHandler managedHandler);

    unsafe delegate void NodeServiceForgetResponseHandler(ForgetClusterResult_t* result, EagleClr.ErrorHandler managedHandler);

    unsafe delegate void NodeServiceSaveSharedPeerInfoResponseHandler(SaveSharedPeerInfoResult_t* result, EagleClr.ErrorHandler managedHandler);

    public delegate void NotificationAddedHandler(Notification newNotification);

    unsafe delegate void NotificationHandler(NativeBlockFourteen* notification);

    /// <summary>
    /// The Size of 16 bytes matches the native object's size; the single long covers only the first
    /// 8 bytes and the rest is padding added by the layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    struct NotificationManagerNativeImpl
    {
        long brkr;
    }

    public delegate void OpenLiveHandler(IEnumerable<DeviceGid> devices);

    unsafe delegate void OpenLiveNotificationHandler(OpaqueBlock24_21* A_0);

    public delegate void OpenSavedViewHandler(IEnumerable<SavedViewGid> savedViews);

    unsafe delegate void OpenSavedViewNotificationHandler(OpaqueBlock24_17* A_0);

    public enum PackageAttribute : int
    {
        Unknown = 0,
        Available = 1,
        Propagating = 2,
        Failed = 3,
        Compatible = 4,
        Prohibited = 5
    }

    public delegate void PermissionsLoadedHandler(ClusterGid cluserId);

    /// <summary>
    /// The Size of 48 bytes matches the native object's size; only the first 8 bytes are named and
    /// the rest stays opaque.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    struct PermissionsManagerNativeImpl
    {
        long cajh;
    }

    unsafe delegate void PlaySoundNotificationHandler(Eagle.Fs.Path* A_0);

    /// <summary>
    /// None is -1 so that it can never collide with a real index, because Common starts at 0.
    /// </summary>
    public enum Privilege : int
    {
        None = -1,
        Common = 0,
        ViewLiveVideo = 1,
        ViewRecordedVideo = 2,
        ExportVideo = 3,
        AdministerUsersGroups = 4,
        ControlPTZ = 5,
        LockPTZ = 6,
        Backup = 7,
        ManualRecord = 8,
        SetupCameraGeneral = 9,
        SetupCameraNetwork = 10,
        SetupCameraImageAndDisplay = 11,
        SetupCameraCompressionImageRate = 12,
        SetupCameraImageDimensions = 13,
        SetupCameraMotionDetection = 14,
        SetupCameraPrivacyZones = 15,
        SetupCameraManualRecording = 16,
        SetupCameraDigitalIO = 17,
        SetupCameraMicrophone = 18,
        SetupServerGeneral = 19,
        SetupServerSchedule = 20,
        SetupServerRecordingAndBW = 21,
        SetupServerAlarms = 22,
        SetupServerScheduledBackup = 23,
        SetupServerPOSTransactions = 24,
        SetupServerLPR = 25,
        SetupServerEmail = 26,
        SetupServerRules = 27,
        ViewSystemLog = 28,
        ConnectDisconnectCamera = 29,
        ManageUserSessions = 30,
        SetupCameraSpeaker = 31,
        UseDigitalOutputs = 32,
        UseMicrophones = 33,
        UseSpeakers = 34,
        DebugConsole = 35,
        DebugSnapshot = 36,
        ClusterManagement = 37,
        ManageMaps = 39,
        ManageWebLinks = 40,
        ManageSiteViews = 41,
        ManageSavedViews = 42,
        ManageVirtualMatrixViews = 43,
        InitiateCollaborationSession = 44,
        SetupClusterGeneral = 45,
        BackupSettings = 46,
        ViewServerStatus = 47,
        SetupLdap = 48,
        SetupCameraAnalytics = 49,
        CameraAnalyticsSetupTeach = 50,
        SetupRankHierarchies = 51,
        CameraAnalyticsCreateTeachMarkers = 52,
        SetupServerAnalytics = 53,
        AccessControlGrantDoor = 54,
        AccessPreSessionRecordedVideo = 55,
        DeviceWebConfiguration = 56,
        SetupLPRWatchlist = 57,
        ViewHiResVideo = 58,
        SetupCameraPTZSettings = 59,
        IdentityRelatedSearch = 60,
        AddFaceWatchlist = 61,
        ModifyFaceWatchlist = 62,
        SetupServerRecoveryConfiguration = 63,
        ViewGeoMaps = 64,
        SetupCameraDewarping = 65,
        ReceiveLiveIdentityRelatedEvents = 66,
        AccessControlListPanel = 67,
        AccessControlListSubpanel = 68,
        AccessControlListDoor = 69,
        AccessControlListInput = 70,
        AccessControlListPanelSpecifiedAttr = 71,
        AccessControlListSubpanelSpecifiedAttr = 72,
        AccessControlListDoorSpecifiedAttr = 73,
        AccessControlListInputSpecifiedAttr = 74,
        /// <summary>
        /// The size, first and last markers share values with real members. __vmsPrivilegeSize
        /// equals Setup (75), __firstVmsPrivilege equals Common (0), and __lastVmsPrivilege equals
        /// AccessControlListInputSpecifiedAttr (74). As a result, Enum.GetName and ToString on
        /// those numbers can return either name.
        /// </summary>
        __vmsPrivilegeSize = 75,
        /// <summary>
        /// The range from 0 through 74 inclusive spans 75 values, which gives the size of 75. The
        /// value 38 is not assigned, so a loop over that range meets one number with no member.
        /// </summary>
        __firstVmsPrivilege = 0,
        __lastVmsPrivilege = 74,
        Setup = 75,
        SetupConnectFailover = 76,
        ArmedPanels = 77,
        Lpr = 78,
        CrossSiteManagement = 79,
        AllowChildSite = 80,
        ServerAnalytics = 81,
        AlarmSearch = 82,
        AccessControl = 83,
        DualAuthorization = 84,
        ExternalAnalytics = 85,
        FocusAttention = 86,
        AccessControlAndIdentitySearch = 87,
        FaceMatching = 88,
        WeaponDetection = 89,
        /// <summary>
        /// LastPrivilege aliases WeaponDetection (89). A new privilege past 89 must move this
        /// marker as well, or any range ending at LastPrivilege will leave it out.
        /// </summary>
        LastPrivilege = 89,
        /// <summary>
        /// The names the view window's jobs (018) check, each the privilege it means: live and
        /// recorded video, export and archive, saved and shared views, alarms (any user), LPR, face,
        /// weapon and focus-of-attention events, audio, doors, maps, setup, logs and sessions.
        /// </summary>
        ViewCamera = ViewLiveVideo,
        CameraViewLive = ViewLiveVideo,
        VIEW_LIVE_VIDEO = ViewLiveVideo,
        Live = ViewLiveVideo,
        View = ViewLiveVideo,
        ViewDevice = ViewLiveVideo,
        ViewAllDevices = ViewLiveVideo,
        DeviceStreamLive = ViewLiveVideo,
        Playback = ViewRecordedVideo,
        Play = ViewRecordedVideo,
        CrossCameraPlayback = ViewRecordedVideo,
        Search = ViewRecordedVideo,
        CamerasSite = ViewRecordedVideo,
        ExportAllowed = ExportVideo,
        ExportPrivilege = ExportVideo,
        BackupAdmin = ExportVideo,
        ArchiveWrite = Backup,
        CreateView = ManageSavedViews,
        SaveView = ManageSavedViews,
        Location_ModifyLocationTree = ManageSiteViews,
        Video_AccessShareView = InitiateCollaborationSession,
        ShareEvent = InitiateCollaborationSession,
        BasicAccess = Common,
        SitePermitted = Common,
        ClearAlarm = Common,
        SearchAlarm = AlarmSearch,
        SearchAlarms = AlarmSearch,
        ViewLpr = Lpr,
        LprSearch = Lpr,
        SystemLicensePlateWatchListsRead = Lpr,
        IdentitySearch = IdentityRelatedSearch,
        SystemFaceWatchListsRead = FaceMatching,
        DeviceLive_Interactive = WeaponDetection,
        ConfigureNotifyOptions = FocusAttention,
        FocusAttentionIPCameras = FocusAttention,
        FACTORY = FocusAttention,
        VIEW_FA_LIST = FocusAttention,
        XpViewResolution = ViewHiResVideo,
        TwoWayAudio = UseSpeakers,
        DoorSwipeSubscribe = AccessControl,
        MapView = ViewGeoMaps,
        SiteConfigureAccess = Setup,
        ViewEventAudit = ViewSystemLog,
        ViewLoginManagement = ManageUserSessions,
        SystemHealthServerStatus = ViewServerStatus,
        // Other names 019 uses: an ungated command, PTZ control, and the appearance (identity
        // related) search a watchlist alert opens.
        INVALID = None,
        PTZ_CONTROLS = ControlPTZ,
        AppearanceSearch = IdentityRelatedSearch,
        // DeviceOps' names: server analytics and server setup, and the plate snapshots of recorded video.
        PrivEditAnalytics = SetupServerAnalytics,
        PrivSetupServer = SetupServerGeneral,
        PrivViewSnapshots = ViewRecordedVideo,
        PRIV__META_DATA_APPEARANCE_SEARCH = IdentityRelatedSearch,
        // ClusterOps' (019) names: live video, focus of attention, door access and the access
        // events of local access control, child-site management.
        Video = ViewLiveVideo,
        LiveVideo = ViewLiveVideo,
        FocusOfAttention = FocusAttention,
        LocalAccessDoorAccess = AccessControlGrantDoor,
        LocalAccessAccessEvents = AccessControl,
        ManageSites = CrossSiteManagement,
        // DataTrackingContext's (019) edition and administrator checks.
        UseMap = ViewGeoMaps,
        ManageAlarmList = SetupServerAlarms,
        ModifyCustomEventDefinitions = SetupServerRules,
        ManageState = ClusterManagement,
        // The door and view-mode commands' (019) names.
        ACCESS_CONTROL_DEVICE_CONTROL = AccessControlGrantDoor,
        VIEW_LIVE_IMAGES = ViewLiveVideo,
        PLAY_RECORDED_IMAGES = ViewRecordedVideo,
        RECORDED_DATA_VCA_SEARCH = ServerAnalytics,
        // PermissionsOps' (019) camera setup names, each the camera setup page it opens; the
        // last four have no counterpart here, so no site grants them.
        CameraSetupReadAllProperties = SetupCameraGeneral,
        CameraSetupWriteAllProperties = SetupCameraGeneral,
        CameraSetupReadDeviceListMembership = SetupCameraGeneral,
        CameraSetupAccessTimeSettings = SetupCameraGeneral,
        CameraSetupAccessRecordingSelection = SetupCameraManualRecording,
        CameraSetupAccessOverlaySelection = SetupCameraImageAndDisplay,
        CameraSetupAccessLinkingSelection = SetupCameraDigitalIO,
        CameraSetupAccessMetadataSelection = SetupCameraAnalytics,
        CameraSetupAccessSnapshotSelection = SetupCameraCompressionImageRate,
        CameraSetupAccessPtz = SetupCameraPTZSettings,
        CameraSetupAccessPresets = SetupCameraPTZSettings,
        CameraSetupAccessLrr = 90,
        CameraSetupAccessInternalDevices = 91,
        CameraSetupAccessExternalDevices = 92,
        CameraSetupAccessCameraTape = 93,
        // The user setup's names (021 UserMgmt): updating groups, and setting the rank hierarchy.
        GroupUpdate = AdministerUsersGroups,
        SetUserHierarchy = SetupRankHierarchies,
        EditRankHierarchy = SetupRankHierarchies,
        // The setup pages' (021) names: a device's web page, the site view editor's cluster
        // management, and the server settings (general, its configuration and analytics server).
        Html = DeviceWebConfiguration,
        ManageCluster = ClusterManagement,
        EditServers = SetupServerGeneral,
        ManageServerSettings = SetupServerGeneral,
        // The alarm setup's, and a child site's (021): site definitions are cross-site
        // management, the user list is the users and groups administration.
        ClusterAlarm = SetupServerAlarms,
        ManagerSiteDefinitions = CrossSiteManagement,
        ViewUserList = AdministerUsersGroups,
        // The appearance search server page's (021): reading the setup notifications, and the
        // server analytics setup.
        SystemReadSetupNotifications = SetupServerEmail,
        AdvancedReadServerAnalyticsSetup = SetupServerAnalytics,
        // The names 029's image panel, PTZ panels, overlays and menus use (snapshots are exported images; aux ports are digital outputs; teach markers customize ROIs and objects).
        SdkReviewLive = ViewLiveVideo,
        SdkReviewRecorded = ViewRecordedVideo,
        SdkControlPtz = ControlPTZ,
        ViewLiveVideoStream = ViewLiveVideo,
        ViewRecordedVideoStream = ViewRecordedVideo,
        BasicUseAllCameras = ViewLiveVideo,
        ptzControl = ControlPTZ,
        PtzControlAllowed = ControlPTZ,
        PtzSettingsModifyAllowed = SetupCameraPTZSettings,
        CaptureSnapshot = ExportVideo,
        ReadAuxPortInfo = UseDigitalOutputs,
        IncludeUnrankedUserMgmt = AdministerUsersGroups,
        AccessControlMonitoring = AccessControl,
        CanTriggerDoorAction = AccessControlGrantDoor,
        UseAppearanceSearch = IdentityRelatedSearch,
        ManageWatchlists = AddFaceWatchlist,
        EditWatchlists = ModifyFaceWatchlist,
        ViewWatchlistImages = FaceMatching,
        TeachByExample = CameraAnalyticsSetupTeach,
        RoiCustomize = CameraAnalyticsCreateTeachMarkers,
        AnalyticObjectCustomize = CameraAnalyticsCreateTeachMarkers,
        // The names 029's focus-of-attention panels use.
        EXPORT = ExportVideo,
        PERMISSION_SHARING = InitiateCollaborationSession,
        PLAYBACK_ACCESS = ViewRecordedVideo,
        // 034's names (search panels, image requests, identity and appearance search): export,
        // recorded video, alarm setup, face images, door cameras and the access-control identity search.
        ExportFiles = ExportVideo,
        Export = ExportVideo,
        VideoExport = ExportVideo,
        ViewVideo = ViewRecordedVideo,
        ManageAlarmConfiguration = SetupServerAlarms,
        ViewFaceImage = FaceMatching,
        Facial = FaceMatching,
        FacialRecognitionConfig = FaceMatching,
        FacialAlertsPerRecorder = FaceMatching,
        Preview = ViewLiveVideo,
        MAY_VIEW_LIVE = ViewLiveVideo,
        MAY_VIEW_PLAYBACK = ViewRecordedVideo,
        MAY_VIEW_VIDEO_CLIPS = ViewRecordedVideo,
        DevicesAnalyticFinger = IdentityRelatedSearch,
        AccessControlFilterCredentialView = AccessControlAndIdentitySearch,
        // The audit's (015) names: the server status (site health) panel, and the usage record of
        // the VMS tools login, which no other privilege means (a value past the others' names).
        ServerAuditPanel = ViewServerStatus,
        AxisAdminLogin = 94,
        // The setup pages' (021) names, each the setup privilege of its page: server, cluster,
        // camera (network, compression, ROI, dewarp, analytics, teach), recovery, users, LDAP,
        // access control, licences, archive, backup, cloud, privacy and device connections.
        SessionConfig = SetupServerGeneral,
        editServerSettings = SetupServerGeneral,
        SetServerState = SetupServerRecordingAndBW,
        ServerUpdate = SetupServerScheduledBackup,
        EditSystemItems = SetupServerRecoveryConfiguration,
        EventConfig = SetupServerRecoveryConfiguration,
        CameraNetwork = SetupCameraNetwork,
        CameraCompressionConfiguration = SetupCameraCompressionImageRate,
        UpdateCameraOptions = SetupCameraImageDimensions,
        ConfigureCamera = SetupCameraDewarping,
        ChangeDeviceSettings = SetupCameraAnalytics,
        ViewPlugins = SetupCameraAnalytics,
        Tesou = SetupCameraAnalytics,
        ManagementUpdate = CameraAnalyticsSetupTeach,
        ViewAnalyticsConfigAndStatus = SetupServerAnalytics,
        SERVER_SIM_VEHICLE_ANALYTICS_METADATA_GENERATION = SetupServerAnalytics,
        ViewSecuritySettings = AdministerUsersGroups,
        ViewLdapSettings = SetupLdap,
        ViewAccessControlSettings = AccessControl,
        ACCESS_CONTROL_EDIT = AccessControl,
        ACCESS_CONTROL_READ = AccessControl,
        AccessControlManage = AccessControl,
        SystemManage = SetupClusterGeneral,
        ViewLicenseInfo = SetupClusterGeneral,
        AddRemoveCameras = SetupClusterGeneral,
        EditCluster = ClusterManagement,
        SetClusterParent = ClusterManagement,
        ManageClusterSetup = ClusterManagement,
        CanBeJoinedToCluster = ClusterManagement,
        JoinSitesWithConfiguration = ClusterManagement,
        MoveSite = CrossSiteManagement,
        kModifyPhysicalSetup = SetupConnectFailover,
        CloudEnroll = SetupClusterGeneral,
        CloudUnEnroll = SetupClusterGeneral,
        ActiveMode = ModifyFaceWatchlist,
        admin_PropertiesConfiguration = SetupClusterGeneral,
        appearance_FaceEventsControl = FaceMatching,
        metadata_ConfigPrivacyLpr = SetupServerLPR,
        // The Rialto analytics page's (021) configuration privilege.
        Configuration = SetupCameraAnalytics,
        // The settings backup, speaker and plate watch-list pages' (021) names: backing up the
        // site's settings, reading a camera's speaker setup, and the device, schedule and storage
        // setup a watch list needs.
        BackupRestore = BackupSettings,
        DeviceSetupDirectoryGet = SetupCameraSpeaker,
        SetupDevices = SetupCameraGeneral,
        ChangeScheduleSettings = SetupServerSchedule,
        ChangeStorageSettings = SetupServerRecordingAndBW,
        // The microphone page's (021).
        ConfigDevice = SetupCameraMicrophone,
        // The door links page's (021): access control setup, and changing devices (the door filter).
        ManageAccessControl = AccessControl,
        ChangeAccessControl = AccessControl,
        ChangeDevices = SetupCameraGeneral,
        // The server analytics page's (021): reading the server's settings, and its analytics setup.
        ReadGeneralSettings = SetupServerGeneral,
        ReadIndirectConfiguration = SetupServerAnalytics,
        WriteSensitiveConfiguration = SetupServerAnalytics,
        // The external notification (central station) page's (021).
        CentralStationNonVitalSetupWrite = SetupServerEmail,
        // The analytics event pages' (021) camera analytics setup, and the motion page's.
        ChangeDeviceConfig = SetupCameraAnalytics,
        GlobalAnalyticRules = SetupCameraAnalytics,
        EditGeneralSettings = SetupCameraMotionDetection
    }

    /// <summary>
    /// Bits 0, 4, 5 and 6 (1, 16, 32, 64) carry no name here, and the remaining members are single
    /// bits, so any combination is a valid mask.
    /// </summary>
    [Flags]
    public enum PtzCaps : int
    {
        unknown = 0,
        hasIrisControl = 2,
        hasFocusControl = 4,
        hasFocusDiscrete = 8,
        hasPresets = 128,
        hasPatterns = 256,
        hasAux = 512,
        hasMenu = 1024,
        hasNamedPresets = 2048,
        hasNamedPatterns = 4096,
        hasPresetTours = 8192,
        hasNamedPresetTours = 16384,
        hasPresetTourStateNotification = 32768,
        hasPresetTourSpotSpeed = 65536,
        hasPresetTourSpotDwellTime = 131072,
        hasDefaultPresetTour = 262144,
        hasDefaultPresetTourIdleStartTime = 524288,
        hasPresetTourModes = 1048576,
        /// <summary>
        /// This is bit 31, the sign bit of int, so the value is int.MinValue and is declared out of
        /// numeric order. A mask holding it is negative: hasPatternsRecord | hasPresets is
        /// -2147483520. Tests should use HasFlag or a nonzero bitwise AND, never a
        /// greater-than-zero check.
        /// </summary>
        hasPatternsRecord = -2147483648,
        hasAbsolutePanTilt = 2097152,
        hasAbsoluteZoom = 4194304,
        hasContinuousPanTilt = 8388608,
        hasContinuousZoom = 16777216,
        hasRelativePanTilt = 33554432,
        hasRelativeZoom = 67108864,
        hasPanTiltToFov = 134217728,
        hasZoomToFov = 268435456,
        hasPtzHomeGoto = 536870912,
        hasPtzHomeSet = 1073741824,
        /// <summary>
        /// The names the view window's PTZ keys (018) test.
        /// </summary>
        Iris = hasIrisControl,
        Focus = hasFocusControl,
        ContinuousFocus = hasFocusControl,
        Preset = hasPresets,
        Pattern = hasPatterns,
        Tour = hasPresetTours,
        Aux = hasAux,
        Menu = hasMenu,
        PtzctHasPanTilt = hasContinuousPanTilt,
        PtzctHasZoom = hasContinuousZoom,
        // The dome tests of the system tree (026 DeviceTreeNode, DraggableTreeNode): names with no
        // counterpart above, on bits no other member uses.
        logicalControl = 1,
        magnification = 16,
        CAP_DOME_COMM_CONFIG = 32,
        CAP_MASTER_PTZ_CONTROL = 64,
        // The names 029's PTZ overlay, PTZ panel and context menus use.
        ContinuousPanTilt = hasContinuousPanTilt,
        ContinuousZoom = hasContinuousZoom,
        ContinuousOptical = hasContinuousZoom,
        ContinuousIris = hasIrisControl,
        RelativeMove = hasRelativePanTilt,
        Mechanical = hasRelativePanTilt,
        RelativeFovMove = hasPanTiltToFov,
        ModifyFovMechanical = hasPanTiltToFov,
        LocalViewTarget = hasPanTiltToFov,
        LocalViewTargetZoom = hasZoomToFov,
        AbsoluteMove = hasAbsolutePanTilt,
        ModifyPosition = hasAbsolutePanTilt,
        Auxiliary = hasAux,
        PtzMenu = hasMenu,
        PtzHoming = hasPtzHomeGoto,
        PresetHomeSupport = hasPtzHomeSet,
        PresetQuickPosition = hasPresets,
        PresetNamedPosition = hasNamedPresets,
        Tours = hasPresetTours,
        PatternRecording = hasPatternsRecord,
        // The names 009's PTZ tour dialog uses for a stop's speed and dwell time.
        RelativePanTiltSpeed = hasPresetTourSpotSpeed,
        TourSpotDwellTime = hasPresetTourSpotDwellTime,
        // The device list's (031) test whether a PTZ moves continuously.
        Pan360 = hasContinuousPanTilt,
        Tilt360 = hasContinuousPanTilt,
        // The analytics pages' (021) test of a PTZ that returns to its home position.
        HomeDevice = hasPtzHomeGoto,
        AutoHoming = hasPtzHomeGoto
    }

    /// <summary>
    /// bActive is marshalled as a one-byte bool, the same width as the native tour-state callback
    /// it mirrors.
    /// </summary>
    public delegate void PtzTourActiveHandler(DeviceGid universalDeviceGid, short tourLogicalId, [MarshalAs(UnmanagedType.U1)] bool bActive);

    public enum PtzTourMode : int
    {
        Invalid = 0,
        Sequential = 1,
        Random = 2
    }

    public enum QualityBias : int
    {
        MaxQuality = 0,
        HighQuality = 1,
        HighSpeed = 2,
        MaxSpeed = 3
    }

    unsafe delegate void RankViewChangedHandler(OpaqueBlock16_103* A_0);

    unsafe delegate void RankViewClosedHandler(OpaqueBlock16_104* A_0);

    unsafe delegate void RankViewRequestResultCb(int A_0, OpaqueBlock16_109* A_1);

    unsafe delegate void RankViewRequestWithHandlerResultCb(int A_0, OpaqueBlock16_109* A_1, ErrorHandler A_2);

    public enum ReauthAction : int
    {
        Unknown = 0,
        Add = 1,
        Remove = 2
    }

    unsafe delegate void ReauthCbHandler(ReauthResult_t* result, ReauthHandleSlot* properties);

    public enum ReauthMode : int
    {
        Unknown = 0,
        EmergencyOverride = 1,
        DualAuthorization = 2
    }

    public enum ReauthResult : int
    {
        Success = 0,
        Failure = 1,
        AlreadyEnableded = 2,
        AlreadyDisableded = 3,
        AccessDenied = 4,
        InternalError = 5
    }

    public delegate void ReauthResultHandler(ClusterGid id, ReauthResult result);

    unsafe delegate void RemoveInstallerResponseHandler(InstallerRemoval* A_0, EagleClr.ErrorHandler A_1);

    unsafe delegate void RemoveInstallerResultHandler(InstallerRemoval* A_0);

    unsafe delegate void RemoveParentResultHandler(ParentRemoval* A_0);

    unsafe delegate void RemoveSiteViewItemCompletedCb(SiteViewItemRemoval* A_0);

    public unsafe delegate void RequestResultHandler(uint A_0, int A_1, RecordBrook* A_2);

    public delegate void ResponseHandler(CloudResponse A_0);

    public delegate void RootInfoHandler(IRootInfo pRootInfo);

    public delegate void RootInfoListHandler(IEnumerable<IRootInfo> pAddedRoots, IEnumerable<DeviceGid> pRemovedRoots);

    unsafe delegate void RootInfosUpdateHandler(OpaqueBlock16_034* pUpdate);

    public enum RootType : int
    {
        Unknown = 0,
        Camera = 1,
        Encoder = 2,
        SerialServer = 3,
        IoBoard = 4,
        Speaker = 5,
        PresenceDetector = 6,
        // The names DeviceOps (019) uses; its digital IO roots are the IO boards.
        RtCamera = Camera,
        RtEncoder = Encoder,
        RtSpeaker = Speaker,
        RtDigitalIO = IoBoard,
        RtPresenceDetector = PresenceDetector,
        // The site health's (015) names: a device root; its list admits Analog and Nvr roots and
        // keeps one row for an Analog root with one camera, a row a camera for an Nvr: the
        // cameras, and the encoders with their camera channels. The non-camera, virtual-camera
        // and analog-server roots have no kind here.
        Device = Camera,
        Analog = Camera,
        Nvr = Encoder,
        NonCameraType = 8,
        VirtualCamerasMotionHawk = 9,
        BlackServerAnalog = 10,
        // The device connection pages' (021) names: encoders, IO boards and presence detectors;
        // the client, server, generic and the two makers' roots have no kind here (free values).
        kEncoder = Encoder,
        kIoBoard = IoBoard,
        kApd = PresenceDetector,
        Client = 11,
        Server = 12,
        Generic = 13,
        Server7000 = 14,
        Sentry360 = 15,
        // The device replacement dialog's (021) candidate kinds, the older product's analog and
        // camera-line roots: no kind here (free values).
        ACFAIL = 16,
        ANALOG_CAMERA = 17,
        LX_CAMERA = 18,
        PX_CAMERA = 19,
        WX_CAMERA = 20
    }

    /// <summary>
    /// The Size of 56 bytes matches the native object's size; the single long field fixes the
    /// alignment at 8 and the rest is opaque padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    struct RuleClientActionsInterfaceProxy
    {
        long cadm;
    }

    unsafe delegate void SaveSharedPeerInfoResultHandler(SaveSharedPeerInfoResult_t* A_0);

    public delegate void SavedViewInfoHandler(ISavedViewInfo savedView);

    public delegate void SavedViewInfoListHandler(IEnumerable<ISavedViewInfo> addedSavedViews, IEnumerable<SavedViewGid> removedSiteViews);

    unsafe delegate void SavedViewUpdateHandler(OpaqueBlock16_035* pUpdate);

    unsafe delegate void SendTestMessageResponseHandler(int* A_0, NativeServerName* A_1, NativeResponseHandler* A_2);

    [Flags]
    public enum ServerCap : int
    {
        AddSiteViewItem = 0,
        AlarmEscalation = 1,
        PrivateAccess = 2,
        Save8x8Views = 3,
        UserGroupRanks = 4,
        LprSetup = 5,
        HierarchyRanks = 6,
        CrossSite = 7,
        QueryDetectionBoxes = 8,
        SiteUpgrade = 9,
        LdapSync = 10,
        LocalEndpointDisc = 11,
        CameraConnectionSecurity = 12,
        DeviceShowAnalyticActivity = 13,
        EdgeSolutionCamera = 14,
        AppearanceSearch = 15,
        OverridePtzLock = 16,
        BlobAuthentication = 17,
        Licensing = 18,
        SecureRemotePassword = 19,
        LicenseRequestPublishing = 20,
        SrpRemoteLogin = 21,
        AccessControlSetup = 22,
        NodesAuthentication = 23,
        ConfigureStartTls = 24,
        MinPasswordStrength = 25,
        DualAuthorization = 26,
        DirectoryPrivateVal = 27,
        SingleLdapUserSync = 28,
        DeviceReplacement = 29,
        DeviceLongFails = 30,
        CloudClaiming = 31,
        DeviceMicrophoneRecord = 32,
        MultipleLprWatchLists = 33,
        NoDeviceConnection = 34,
        Storageless = 35,
        AppearanceSearchSetup = 36,
        LimitMetadataRetention = 37,
        TotpAuthentication = 38,
        RestrictIdentitySearch = 39,
        FocusAttention = 40,
        RestrictPTZSettingsModification = 41,
        CloudAnonymousClaiming = 42,
        FlexeraLicensing = 43,
        RemoveUnsalted = 44,
        UseServiceAccountForLdapSync = 45,
        RsuServerBundleOptions = 46,
        UseOpenAlprAliases = 47,
        MetadataDiagnostics = 48,
        EmergencyOverride = 49,
        EnableLdapNestedGroupsDeprecated = 50,
        Fips140_2 = 51,
        CertificateStoreAccess = 52,
        AnalyticsFeaturesUnification = 53,
        PlatformWebUi = 54,
        HttpsWebApps = 55,
        DeviceCertificateStoreAccess = 56,
        GeoMapsDeprecated = 57,
        LdapSyncUnderLinux = 58,
        LdapOnDemandSync = 59,
        RsuCameraFirmwareSupported = 60,
        GeoMaps = 61,
        ParentOnDemandSync = 62,
        RankRestrictedLogin = 63,
        CryptrCard = 64,
        NoAnalyticsFeaturesAvailable = 66,
        EnableLdapNestedGroups = 67,
        LdapSecurity = 68,
        Backup = 256,
        /// <summary>
        /// The names the view window (018) tests: a server that places saved views, maps and web
        /// links in its site tree (and takes them as site-view items first), and one that serves
        /// its web pages over HTTPS.
        /// </summary>
        SiteTree = AddSiteViewItem,
        ConfigItemSupport = AddSiteViewItem,
        DomainMapSupport = AddSiteViewItem,
        SharePointLinkSupport = AddSiteViewItem,
        HttpsWebServerSupport = HttpsWebApps,
        /// <summary>
        /// ClusterOps' (019) names: cloud claiming through the relay tunnel, child sites; the
        /// others have no counterpart here, so no server reports them.
        /// </summary>
        ClaimAsCloudRelayTunnel = CloudClaiming,
        ChildSitesSupported = CrossSite,
        AppearanceSearchMetadataFamily = 69,
        IdentityGeneralSearchEncrypted = 70,
        RalvibexAccessControlEventInformation = 71,
        /// <summary>
        /// The names the user setup (021 UserMgmt) tests: hierarchical and legacy user ranks, the
        /// minimum password strength (and the password policies that need it), local dual
        /// authorization, the TOTP second factor and its emergency override.
        /// </summary>
        Vms61 = HierarchyRanks,
        DsaRanks = HierarchyRanks,
        Vms51 = UserGroupRanks,
        PasswordStrength = MinPasswordStrength,
        Version_5_10_4 = MinPasswordStrength,
        Vms70LocalDualAuth = DualAuthorization,
        Vms70TotpSecond = TotpAuthentication,
        DualAuthOverride = EmergencyOverride,
        /// <summary>
        /// The server setup pages' (021) names: the analytics server setup is the analytics
        /// features' unification; an HTTP redirect setting and the server plugin running as an
        /// internal service have no counterpart here, so no server reports them.
        /// </summary>
        SetupUnifiedAnalyticsServer = AnalyticsFeaturesUnification,
        AllowHttpRedirect = 72,
        InternalService = 73,
        // The appearance search server page's (021): its analytics providers are the appearance
        // search setup; a site-manager server and a local site have no counterpart here.
        Providers = AppearanceSearchSetup,
        SiteManager = 74,
        LocalSite = 75,
        // The names 029's image panel and PTZ panel use; a directory-supporting server has a cap of its own.
        SearchSimilarAppearances = AppearanceSearch,
        AppearanceSearchPrivilege = RestrictIdentitySearch,
        PtzModifyAuditLog = RestrictPTZSettingsModification,
        SupportDirectory = 76,
        // 034's classified-object search asks for a server that queries detection boxes.
        SmartBoxes = QueryDetectionBoxes,
        // The audit's (015) names: unified analytics; encrypted connections and the device
        // encryption mode have no cap here and take values the enum leaves free.
        Exchange132_UnifiedAnalyticsEnabled = AnalyticsFeaturesUnification,
        EncryptedConnections = 77,
        EncryptionMode = 78,
        // The map editor (005) offers a map's location only with a server that has this cap; no
        // other name means it.
        eFeatureByReference = 79,
        // The setup pages' (021) names for the same caps: LDAP over TLS and its on-demand sync,
        // nested groups, rank hierarchy, certificate stores, device replacement and licensing.
        LdapSupportsEnableLdaps = LdapSecurity,
        Ldaps = LdapSecurity,
        LdapsOndemandSync = LdapOnDemandSync,
        LdapSupportsNestedGroupsQuery = EnableLdapNestedGroups,
        LdapSupportsNestedGroupQueryType = EnableLdapNestedGroups,
        SecurityHierarchy = HierarchyRanks,
        ShowCertificatePage = CertificateStoreAccess,
        ShowDeviceCertificatePage = DeviceCertificateStoreAccess,
        kReplaceableDevicesSupported = DeviceReplacement,
        UseSiteLicensing = Licensing,
        // Their caps with no counterpart here take values the enum leaves free.
        LdapImprovedBind = 79,
        LdapBindPasswordSecurity = 80,
        LdapMultipleServers = 81,
        ExternalAdLogin = 82,
        ClusterCont = 83,
        SecuritySupportBasic = 84,
        ShowSecureTokenPage = 85,
        ShowSecuritySetupPages = 86,
        CanGetLicensingClusters = 87,
        License_RALVIBEX_Server = 88,
        DecodingSupported = 89,
        FeatureVehicleSearch = 90,
        RemoteOps = 91,
        ServerSideAnalytics = 92,
        // The plate watch-list page's (021) name: the site's shared, named watch lists.
        SiteLprWatchlist = MultipleLprWatchLists,
        // The microphone page's (021): the server records the microphones' audio.
        MediaServerAudioRec = DeviceMicrophoneRecord,
        // The server analytics page's (021): an appliance server, which no other name means (a
        // value of its own).
        IsAppliance = 93,
        // The external notification page's (021): STARTTLS, and the SMTP password kept as a
        // private directory value.
        StartTls = ConfigureStartTls,
        SmtpSettingsPrivate = DirectoryPrivateVal
    }

    public delegate void ServerInfoHandler(IServerInfo pServerInfo);

    public delegate void ServerInfoListHandler(IEnumerable<IServerInfo> pAddedServers, IEnumerable<ServerGid> pRemovedServers);

    [Flags]
    public enum ServerInfoRuleCaps : int
    {
        None = 0,
        @default = 1,
        cmsg = 2,
        emailAttachment = 4,
        createBookmark = 8,
        lprMatchSpecifyCamera = 16,
        runMacro = 32,
        analytics = 64,
        externalNotifications = 128,
        conditions = 256,
        externalNotifications2 = 512
    }

    /// <summary>
    /// The low five bits use the same values as the encode bits of SetupCompressionCaps (Jpeg2k is
    /// 1 through H265 at 16), so those bits line up between the two enums.
    /// </summary>
    [Flags]
    public enum ServerInfoStorageCaps : int
    {
        Jpeg2k = 1,
        Mjpeg = 2,
        Mpeg4 = 4,
        H264 = 8,
        H265 = 16
    }

    unsafe delegate void ServerInfosUpdateHandler(OpaqueBlock16_021* pUpdate);

    unsafe delegate void SessionUpdateHandler(OpaqueBlock16_054* pUpdate);

    unsafe delegate void SetParentResultHandler(ParentAssignment* A_0);

    /// <summary>
    /// The enum is based on ulong because NightDayThreshold is 2^32 (4294967296), which will not
    /// fit in an int. Bits 17–19 (131072–524288) have no name.
    /// </summary>
    [Flags]
    public enum SetupAcquisitionCaps : ulong
    {
        None = 0UL,
        BacklightComp = 1UL,
        BacklightCompLevel = 2UL,
        DefogMode = 4UL,
        DefogLevel = 8UL,
        Brightness = 16UL,
        ColourSaturation = 32UL,
        Sharpness = 64UL,
        Contrast = 128UL,
        IrCutFilter = 256UL,
        WhiteBalanceAuto = 512UL,
        WhiteBalanceManual = 1024UL,
        WideDynamicRange = 2048UL,
        WideDynamicRangeLevel = 4096UL,
        FlickerControl = 8192UL,
        AdaptiveIr = 16384UL,
        GlobalImagingMode = 32768UL,
        ColorPalette = 65536UL,
        FocusAuto = 1048576UL,
        FocusAutoNearLimit = 2097152UL,
        FocusAutoFarLimit = 4194304UL,
        FocusManual = 8388608UL,
        FocusManualSpeed = 16777216UL,
        FocusOneShot = 33554432UL,
        FocusAdjIrIllumType = 67108864UL,
        ImageRotation = 134217728UL,
        LensType = 268435456UL,
        Perspective = 536870912UL,
        DayNightThreshold = 1073741824UL,
        RestoreDefaults = 2147483648UL,
        NightDayThreshold = 4294967296UL,
        // The names 029's image panel and night mode use (night mode is the IR-cut filter, the defog modes the defog mode); auto IQ and the UVC I-frame have caps of their own.
        NightMode = IrCutFilter,
        DefogMaxContrast = DefogMode,
        DefogMax_DistantOption = DefogMode,
        AutoIq = 131072UL,
        UvcIFrame = 262144UL
    }

    /// <summary>
    /// Every nonzero member is a single bit, with the highest being WeaponDetection at 2^43, so the
    /// underlying type must be 64 bits wide. The type has no [Flags] attribute, so ToString on a
    /// combined value gives a number rather than a list of names.
    /// </summary>
    public enum SetupAnalyticCaps : ulong
    {
        None = 0UL,
        Enable = 1UL,
        Linkable = 2UL,
        TeachByExample = 4UL,
        SmartMotion = 8UL,
        RuleObjectPresent = 16UL,
        RuleObjectNotPresent = 32UL,
        RuleObjectLoitering = 64UL,
        RuleObjectCrosses = 128UL,
        RuleObjectEnters = 256UL,
        RuleObjectLeaves = 512UL,
        RuleObjectStops = 1024UL,
        RuleObjectAppears = 2048UL,
        RuleObjectDisappears = 4096UL,
        RuleProhibitedDirection = 8192UL,
        RuleObjectCounting = 16384UL,
        RuleObjectRequired = 32768UL,
        AnalyticsMode = 65536UL,
        SelfLearning = 131072UL,
        NoiseFilter = 262144UL,
        CameraType = 524288UL,
        TamperingSensitivity = 1048576UL,
        AppearanceSearch = 2097152UL,
        TamperingGracePeriod = 4194304UL,
        PresenceDwellTime = 8388608UL,
        PresenceRangeEnd = 16777216UL,
        PresenceSensitivity = 33554432UL,
        UnusualMotionDetection = 67108864UL,
        OnvifMotionRegion = 134217728UL,
        AtomicEventConfigurations = 268435456UL,
        UnusualActivityDetection = 536870912UL,
        FaceMatch = 1073741824UL,
        TamperingEnable = 2147483648UL,
        RuleObjectCountingEnter = 4294967296UL,
        RuleObjectCountingExit = 8589934592UL,
        FacetMatching = 17179869184UL,
        RuleObjectsTooClose = 34359738368UL,
        RulePersonAbnormallyLowTemperature = 68719476736UL,
        RulePersonElevatedTemperature = 137438953472UL,
        RulePersonNormalTemperature = 274877906944UL,
        SelfLearningSuspend = 549755813888UL,
        RuleObjectsInAreaAutotrack = 1099511627776UL,
        RadiometricTemperatureThreshold = 2199023255552UL,
        RadiometricTemperatureChange = 4398046511104UL,
        WeaponDetection = 8796093022208UL,
        // The hidden capability names that DeviceOps tests. Their capabilities are not known here, so
        // each gets bits that no named capability uses (44 and up; the last two names a pair of them):
        // no device reports them until a maintainer gives each its real capability.
        Dcap1 = 1UL << 44,
        Dcap2 = 1UL << 45,
        Dcap5 = 1UL << 46,
        Dcap6 = 1UL << 47,
        Dcap7 = 1UL << 48,
        Dcap8 = 1UL << 49,
        Dcap9 = 1UL << 50,
        Dcap10 = 1UL << 51,
        Dcap11 = 1UL << 52,
        Dcap12 = 1UL << 53,
        Dcap13 = 1UL << 54,
        Dcap14 = 1UL << 55,
        Dcap15 = 1UL << 56,
        Dcap16 = 1UL << 57,
        Dcap27 = 1UL << 58,
        Dcap30 = 1UL << 59,
        Dcap33 = 1UL << 60,
        Dcap34 = 1UL << 61,
        Dcap36 = 1UL << 62,
        Dcap37 = 1UL << 63,
        Dcap38 = (1UL << 44) | (1UL << 45),
        Dcap39 = (1UL << 46) | (1UL << 47),
        // 018 focus of attention: a camera that runs face matching.
        Face = FaceMatch,
        // 018 export overlays: a camera whose analytics are on draws detection boxes.
        DetectionBoxesEnabled = Enable,
        // The device web page's (021) built-in analytics of the maker's own roots: not known
        // here either, so it gets a pair of the bits above that no device reports.
        GalrarelAnalytics = (1UL << 45) | (1UL << 46),
        // The analytics entity's (021) name for face matching.
        FaceMatching = FaceMatch,
        scAppearanceSearchCap = AppearanceSearch,
        // The name 029's bounding box menu uses.
        Teach = TeachByExample,
        // The native name 034's classified-object search checks.
        eSetupAnalytic_SmartMotion = SmartMotion,
        // The analytics setup pages' (021) names for the same capabilities; the temperature page's
        // spot and boundary line measurements are the radiometric threshold and change.
        AnalyticsModeSupported = AnalyticsMode,
        AppearanceSearchSupported = AppearanceSearch,
        CameraTypeSupported = CameraType,
        NoiseFilterSupported = NoiseFilter,
        PresenceDwellTimeSupported = PresenceDwellTime,
        PresenceMaxRangeSupported = PresenceRangeEnd,
        PresenceSensitivitySupported = PresenceSensitivity,
        SelfLearningSupported = SelfLearning,
        ResumeReenableSelfLearning = SelfLearningSuspend,
        SupportsTeachByExample = TeachByExample,
        TeachByExampleSupported = TeachByExample,
        TamperingSupported = TamperingEnable,
        UnusualActivityLearningSupported = UnusualActivityDetection,
        UnusualMotionLearningSupported = UnusualMotionDetection,
        SpotTemperatureMeasurements = RadiometricTemperatureThreshold,
        BoundaryLineTemperatureMeasurements = RadiometricTemperatureChange,
        // Their names with no counterpart here: like the hidden ones above, each gets a pair of
        // bits that no device reports.
        HotSpotTemperatureMeasurements = (1UL << 47) | (1UL << 48),
        TamperingSupportedInverted = (1UL << 48) | (1UL << 49),
        DisplayClassifiedObjects = (1UL << 49) | (1UL << 50),
        LegacyAnalyticSupported = (1UL << 50) | (1UL << 51),
        SAC_DEVICE_ONBOARD = (1UL << 51) | (1UL << 52),
        // The Rialto analytics page's (021) names: the analytics mode, noise filter and tampering;
        // its object analytics have no counterpart here (a pair of bits no device reports).
        DeviceMode = AnalyticsMode,
        NoiseSuppression = NoiseFilter,
        Tampering = TamperingEnable,
        Object = (1UL << 52) | (1UL << 53),
        // The older export task's (018 ExportTask) analytics detection: the analytics enabled.
        Detection = Enable,
        // The analytics event and motion pages' (021): the atomic (new) event configurations, and
        // analytics linked to another device; smart packs, shared event configurations, rule
        // support and client-side motion have no counterpart here (a pair of bits no device reports).
        Atomic = AtomicEventConfigurations,
        SupportsNewConfiguration = AtomicEventConfigurations,
        LinkedAnalytics = Linkable,
        SmartPacks = (1UL << 53) | (1UL << 54),
        HasSharedEventConfig = (1UL << 54) | (1UL << 55),
        SupportsRules = (1UL << 55) | (1UL << 56),
        ClientSideMotionAvailable = (1UL << 56) | (1UL << 57)
    }

    /// <summary>
    /// The dictionary is null until it is assigned, because a default struct leaves reference
    /// fields null.
    /// </summary>
    public struct SetupAnalyticRuleDescription
    {
        public Dictionary<string, SetupAnalyticRuleParameters> parameters;
    }

    /// <summary>
    /// Every field is kept as a string, including min, max and defaultValue, so callers must parse
    /// them according to type.
    /// </summary>
    public struct SetupAnalyticRuleParameters
    {
        public string type;
        public string min;
        public string max;
        public string defaultValue;
        public string validValues;
    }

    [Flags]
    public enum SetupAudioCaps : int
    {
        None = 0,
        MicrophoneSource = 1,
        MicrophoneGain = 2,
        MicrophoneLinkage = 4,
        MicrophoneLinkageDisabled = 8,
        // The microphone page's (021) name: the device links its audio itself, so no manual link.
        RequiresSystemAudioInputLink = MicrophoneLinkageDisabled
    }

    /// <summary>
    /// Each decode bit is the matching encode bit shifted left by 12. For example, H264 is 8 and
    /// H264Dec is 8 &lt;&lt; 12, which is 32768. The two Store bits, at bits 28 and 29, sit apart
    /// from both groups.
    /// </summary>
    [Flags]
    public enum SetupCompressionCaps : int
    {
        None = 0,
        Jpeg2k = 1,
        Mjpeg = 2,
        Mpeg4 = 4,
        H264 = 8,
        H265 = 16,
        Jpeg2kDec = 4096,
        MjpegDec = 8192,
        Mpeg4Dec = 16384,
        H264Dec = 32768,
        H265Dec = 65536,
        StoreSecondaryOnly = 268435456,
        StorePrimaryOnly = 536870912,
        // The compression page's (021) names: JPEG is Motion JPEG; with multi-streaming, the
        // primary-stream cap records only the secondary stream and the secondary-stream cap only
        // the primary.
        Jpeg = Mjpeg,
        MultiStreamingPrimary = StoreSecondaryOnly,
        MultiStreamingSecondary = StorePrimaryOnly
    }

    /// <summary>
    /// Input capabilities take the low 16 bits and output capabilities start at bit 16 (65536).
    /// </summary>
    [Flags]
    public enum SetupDigitalIoCaps : int
    {
        None = 0,
        InputDefaultCircuitState = 1,
        OutputDefaultCircuitState = 65536,
        OutputActivate = 131072,
        OutputPulse = 262144,
        OutputMode = 524288
    }

    /// <summary>
    /// Exposure bits start at bit 0, gain bits at bit 12 (4096) and iris bits at bit 20 (1048576),
    /// so each group can grow within its own range.
    /// </summary>
    [Flags]
    public enum SetupExposureCaps : int
    {
        None = 0,
        ExposureAuto = 1,
        ExposureAutoPriority = 2,
        ExposureAutoWindow = 4,
        ExposureAutoMinValue = 8,
        ExposureAutoMaxValue = 16,
        ExposureManual = 32,
        NightModeExposureProfile = 64,
        GainAuto = 4096,
        GainAutoMinValue = 8192,
        GainAutoMaxValue = 16384,
        GainManual = 32768,
        GainAutoTiedToExposure = 65536,
        IrisAuto = 1048576,
        IrisAutoMin = 2097152,
        IrisAutoMax = 4194304,
        IrisManual = 8388608,
        IrisRanged = 16777216,
        IrisAutoTiedToExposure = 33554432
    }

    [Flags]
    public enum SetupGeneralCaps : int
    {
        None = 0,
        Reboot = 1,
        ControlLeds = 2,
        VideoInputTermination = 4,
        ImageDimensions = 8,
        PrivacyZones = 16,
        PrivacyZonePosition = 32,
        CameraMode = 64,
        ChangePassword = 128,
        LocalCamera = 256,
        EnabledModules = 512,
        ControlIRLeds = 1024,
        Dewarp = 2048,
        // The name 029's context menu uses for the infrared LEDs.
        Infrared = ControlIRLeds,
        // The setup pages' (021) names: the dewarp page, and the ROI page's tracking and the
        // device connection's temporary user, which no bit here means (bits left free).
        SetupGeneralCapsDewarpSettings = Dewarp,
        Tracking = 4096,
        TemporaryUser = 8192
    }

    /// <summary>
    /// The members are declared out of numeric order: Resolution is bit 24, but bits 2–23 are
    /// listed after it. Every member is a single bit up to Hdsm10 at bit 30, so the underlying long
    /// keeps room above bit 31.
    /// </summary>
    [Flags]
    public enum SetupImageFormatCaps : long
    {
        None = 0L,
        Resolution2cif4cif = 1L,
        ImageRateFractional = 2L,
        Resolution = 16777216L,
        MultiStreaming = 33554432L,
        ConstBitRate = 4L,
        VariableBitRate = 8L,
        Cbr_imageRate = 16L,
        Cbr_imageQuality = 32L,
        Cbr_constBitRate = 64L,
        Cbr_maxBitRate = 128L,
        Cbr_bitRatePriority = 256L,
        Cbr_keyFrameIntervalTime = 512L,
        Cbr_keyFrameIntervalFrames = 1024L,
        IdleSceneMode = 2048L,
        IdleSceneModeImageRate = 4096L,
        IdleSceneModeImageQuality = 8192L,
        IdleSceneModeMaxBitRate = 16384L,
        IdleSceneModeKeyFrameIntervalFrames = 32768L,
        IdleSceneModePostMotionDelay = 8388608L,
        Vbr_imageRate = 65536L,
        Vbr_imageQuality = 131072L,
        Vbr_constBitRate = 262144L,
        Vbr_maxBitRate = 524288L,
        Vbr_bitRatePriority = 1048576L,
        Vbr_keyFrameIntervalTime = 2097152L,
        Vbr_keyFrameIntervalFrames = 4194304L,
        RecordingProfiles = 67108864L,
        HdsmSmartBackgroundImageQuality = 134217728L,
        HdsmSmartBandwidthReduction = 268435456L,
        HdsmTiling = 536870912L,
        Hdsm10 = 1073741824L,
        // The compression page's (021) names for the same caps, as it maps each to the field it
        // shows: CBR and VBR (whose support the page reads from ConstKeyFrames) rates, qualities,
        // bit rates and key frame intervals, the idle scene mode (SCM) fields, recording profiles
        // (SmartGovernor) and the HDSM modes.
        BitrateConstCbr = Cbr_constBitRate,
        BitrateConstVbr = Vbr_constBitRate,
        BitrateMaxCbr = Cbr_maxBitRate,
        BitrateMaxVbr = Vbr_maxBitRate,
        BitrateMaxSCM = IdleSceneModeMaxBitRate,
        BitratePriorityCbr = Cbr_bitRatePriority,
        BitratePriorityVbr = Vbr_bitRatePriority,
        CbrQuality = Cbr_imageQuality,
        CbrQualityFps = Cbr_imageRate,
        VbrQuality = Vbr_imageQuality,
        VbrQualityFps = Vbr_imageRate,
        ConstKeyFrames = VariableBitRate,
        FractionalFrameRate = ImageRateFractional,
        TwoByTwo = Resolution2cif4cif,
        ResolutionDevice = Resolution,
        KeyframeIntervalTimeCbr = Cbr_keyFrameIntervalTime,
        KeyframeIntervalTimeVbr = Vbr_keyFrameIntervalTime,
        KeyframeIntervalFrameCbr = Cbr_keyFrameIntervalFrames,
        KeyframeIntervalFrameVbr = Vbr_keyFrameIntervalFrames,
        KeyframeIntervalFrameSCM = IdleSceneModeKeyFrameIntervalFrames,
        ImageFormatInSmartEncodingIdleSceneMode = IdleSceneMode,
        ImageRateSCM = IdleSceneModeImageRate,
        ImageQualitySCM = IdleSceneModeImageQuality,
        PostMotionMinDelaySCM = IdleSceneModePostMotionDelay,
        SmartGovernor = RecordingProfiles,
        HdsmSmart = HdsmSmartBandwidthReduction,
        HdsmSmartMotion = HdsmSmartBackgroundImageQuality,
        Hdsm1 = Hdsm10
    }
}
