/*
 * Groups integer-backed enums: the three device tree view modes, the three phases of a key event,
 * the outcome codes a login attempt can report, and the numbered permissions a user may hold.
 * Every member has an explicit value, so reordering or inserting members leaves the existing
 * numbers unchanged.
 */
namespace GuiClr.App
{
    public enum DeviceTreeView
    {
        Physical = 0,
        Site = 1,
        UserSelected = 2,
    }

    public enum KeyEventType_t
    {
        down = 0,
        repeat = 1,
        up = 2,
    }

    public enum LoginFeedback_t
    {
        /// <summary>
        /// Only success is 0, so a default-initialised LoginFeedback_t reads as success, and every
        /// failure code is non-zero.
        /// </summary>
        loginFeedbackSuccess = 0,
        loginFeedbackBadPassword = 1,
        loginFeedbackPasswordExpired = 2,
        loginFeedbackSamePassword = 3,
        loginFeedbackUserDisabled = 4,
        loginFeedbackMaxClients = 5,
        loginFeedbackNoUser = 6,
        loginFeedbackNoOsCreds = 7,
        loginFeedbackAlreadyAuthenticated = 8,
        loginFeedbackSslError = 9,
        loginFeedbackServerClassConflict = 10,
        loginFeedbackServerClassConflictEnterpriseStandard = 11,
        loginFeedbackVendorIdConflict = 12,
        loginFeedbackMaxServers = 13,
        loginFeedbackFailure = 14,
    }

    public enum Permission_t
    {
        /// <summary>
        /// Numbering starts at 1, so default(Permission_t) is 0, which matches no named permission.
        /// </summary>
        viewLive = 1,
        viewRecorded = 2,
        exportVideo = 3,
        liveExport = 4,
        controlPtz = 5,
        lockPtz = 6,
        backup = 7,
        manuallyRecord = 8,
        alarms = 9,
        armedPanels = 10,
        siteView = 11,
        webLinks = 12,
        maps = 13,
        savedViews = 14,
        setupCameraGeneral = 15,
        setupCameraNetwork = 16,
        setupCameraImageAndDisplay = 17,
        setupCameraCompressionImageRate = 18,
        setupCameraImageDimensions = 19,
        setupCameraMotionDetection = 20,
        setupCameraPrivacyZones = 21,
        setupCameraManualRecording = 22,
        setupCameraDigitalIO = 23,
        setupCameraMicrophone = 24,
        setupCameraSpeaker = 25,
        setupServerGeneral = 26,
        setupServerSchedule = 27,
        setupServerRecordingAndBandwidth = 28,
        setupServerUsersAndGroups = 29,
        setupServerAlarms = 30,
        setupServerScheduledBackup = 31,
        setupServerPosTransactions = 32,
        setupServerLpr = 33,
        setupServerEmail = 34,
        setupServerRules = 35,
        setupSystemLog = 36,
        setupConnectCameras = 37,
        setupConnectFailover = 38,
        /// <summary>
        /// The general setup permission has its own number, 39, separate from the specific setup
        /// permissions 15 through 38.
        /// </summary>
        setup = 39,
        manageUserSessions = 40,
        useDigitalOutputs = 41,
        useMicrophones = 42,
        useSpeakers = 43,
    }
}
