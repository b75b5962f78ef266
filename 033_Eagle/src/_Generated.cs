using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LongType = System.Int64;
using Int16Type = System.Int16;
using Int32Type = System.Int32;
using SingleType = System.Single;
namespace Eagle {
  /// <summary>
  /// Types marked [NativeCppClass] are opaque placeholders for native types. Only Size is
  /// meaningful: it has to match the native object's size, because these structs are allocated and
  /// copied by value. The single _storage field only sets the alignment and is never read. A size
  /// that is too small leads to memory overruns when the native side writes the full object.
  /// Types that stand in another part too (ConfigManager, DateTime, Exception, LocalizationHelper,
  /// LogicError, Version, Fs.Path, the Net addresses, Owl.Formatter, Owl.ISingleton,
  /// Owl.IAutoNativePtrDeleter, and 023's StringHandler, UuidErrorHandler, UuidsHandler, DeviceIdHandler and
  /// DeviceIdVectHandler)
  /// are built from there.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [NativeCppClass]
  internal struct ConsolePlugin {
    /// <summary>
    /// One LongType exactly fills the declared Size of 8, so the struct has no bytes beyond its
    /// field, and it takes its alignment from a long.
    /// </summary>
    private LongType _storage;

  }
}
namespace Eagle {
  /// <summary>
  /// Same size and alignment as ConsolePlugin, but a separate type, so one cannot be passed where
  /// the other is expected even though their bytes match.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [NativeCppClass]
  internal struct ConsolePluginFactory {
    private LongType _storage;

  }
}
namespace Eagle {
  /// <summary>
  /// Declared Size is 32 but the storage is an Int32Type, so this struct aligns like an int, not a
  /// long. The other 28 bytes exist only through the Size setting. Changing the field to LongType
  /// would move where this struct lands inside any sequential struct that embeds it.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 32)]
  [NativeCppClass]
  internal struct DateTimeZone {
    private Int32Type _storage;

  }
}
namespace Eagle {
  /// <summary>
  /// Size 4 is exactly one Int32Type, so here the storage field covers the whole object.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 4)]
  [NativeCppClass]
  internal struct DeprecatedJiffyTime {
    private Int32Type _storage;

  }
}
namespace Eagle {
  /// <summary>
  /// UnsafeValueType tells the runtime that this value may hold a buffer native code can overrun,
  /// so locals of this type get stack buffer-overrun checks. The attribute does not change layout
  /// or size.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 88)]
  [UnsafeValueType]
  [NativeCppClass]
  internal struct ExceptionFailedInvoke {
    private LongType _storage;

  }
}
namespace Eagle {
  [StructLayout(LayoutKind.Sequential, Size = 16)]
  [NativeCppClass]
  internal struct Msg {
    private LongType _storage;

  }
}
namespace Eagle {
  [StructLayout(LayoutKind.Sequential, Size = 32)]
  [NativeCppClass]
  internal struct MsgFunctionObject {
    private LongType _storage;

  }
}
namespace Eagle {
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  [NativeCppClass]
  internal struct ResourceHandle {
    private LongType _storage;

  }
}
namespace Eagle {
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [NativeCppClass]
  internal struct MsgQueueHelperBase {
    private LongType _storage;

  }
}
namespace Eagle {
  /// <summary>
  /// Single storage gives 4-byte alignment, and Size 8 provides the width of two floats, though
  /// only the first is declared.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [NativeCppClass]
  internal struct ScalePair {
    private SingleType _storage;

  }
}
namespace Eagle {
  /// <summary>
  /// Same 88-byte size and UnsafeValueType marking as ExceptionFailedInvoke. The different
  /// attribute order has no effect on layout or behaviour.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 88)]
  [NativeCppClass]
  [UnsafeValueType]
  internal struct RuntimeError {
    private LongType _storage;

  }
}
namespace Eagle {
  /// <summary>
  /// This is a separate type from System.Security.SecureString. Code that imports both
  /// System.Security and Eagle must qualify the name, or the compiler reports an ambiguous
  /// reference.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 32)]
  [NativeCppClass]
  [UnsafeValueType]
  internal struct SecureString {
    private LongType _storage;

  }
}
namespace Eagle {
  [StructLayout(LayoutKind.Sequential, Size = 32)]
  [UnsafeValueType]
  [NativeCppClass]
  internal struct SelfWipingString {
    private LongType _storage;

  }
}
namespace Eagle {
  /// <summary>
  /// Public, so other assemblies can embed it. Its Size of 8 then becomes part of their layout too,
  /// and changing it requires rebuilding them.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [NativeCppClass]
  public struct SysTime {
    private LongType _storage;

  }
}
namespace Eagle.Functions {
  /// <summary>
  /// One of the 192-byte placeholders, the largest size declared here. Every by-value copy moves
  /// all 192 bytes, so passing it by ref avoids that cost.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 192)]
  [UnsafeValueType]
  [NativeCppClass]
  internal struct FunctionState {
    private LongType _storage;

  }
}
namespace Eagle.Functions {
  /// <summary>
  /// Public, unlike FunctionArguments. FunctionDescriptor, FunctionSignature, FunctionArguments and
  /// FunctionResult all share 56 bytes and long alignment, yet remain distinct types.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 56)]
  [NativeCppClass]
  public struct FunctionDescriptor {
    private LongType _storage;

  }
}
namespace Eagle.Functions {
  [StructLayout(LayoutKind.Sequential, Size = 56)]
  [NativeCppClass]
  public struct FunctionSignature {
    private LongType _storage;

  }
}
namespace Eagle.Functions {
  [StructLayout(LayoutKind.Sequential, Size = 56)]
  [NativeCppClass]
  internal struct FunctionArguments {
    private LongType _storage;

  }
}
namespace Eagle.Functions {
  [StructLayout(LayoutKind.Sequential, Size = 56)]
  [NativeCppClass]
  public struct FunctionResult {
    private LongType _storage;

  }
}
namespace Eagle.Functions {
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  [NativeCppClass]
  internal struct FunctionHandle {
    private LongType _storage;

  }
}
namespace Eagle.Functions {
  [StructLayout(LayoutKind.Sequential, Size = 32)]
  [NativeCppClass]
  internal struct FunctionContext {
    private LongType _storage;

  }
}
namespace Eagle.Functions.Detail {
  /// <summary>
  /// Each of the four Detail types declares 192 bytes plus UnsafeValueType, as FunctionState does.
  /// Each Size must match its own native object, not its neighbours.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 192)]
  [NativeCppClass]
  [UnsafeValueType]
  internal struct DetailFrame {
    private LongType _storage;

  }
}
namespace Eagle.Functions.Detail {
  [StructLayout(LayoutKind.Sequential, Size = 192)]
  [NativeCppClass]
  [UnsafeValueType]
  internal struct DetailBuffer {
    private LongType _storage;

  }
}
namespace Eagle.Functions.Detail {
  [StructLayout(LayoutKind.Sequential, Size = 192)]
  [UnsafeValueType]
  [NativeCppClass]
  internal struct DetailState {
    private LongType _storage;

  }
}
namespace Eagle.Functions.Detail {
  [StructLayout(LayoutKind.Sequential, Size = 192)]
  [UnsafeValueType]
  [NativeCppClass]
  internal struct DetailRecord {
    private LongType _storage;

  }
}
namespace Eagle.Functions.Detail {
  /// <summary>
  /// CLSCompliant(false) marks this public type as outside the Common Language Specification, so
  /// CLS checks do not warn about it, and languages limited to CLS may not be able to use it.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  [CLSCompliant(false)]
  [NativeCppClass]
  public struct FnRemover {
    private LongType _storage;

  }
}
namespace Eagle.Functions.Detail {
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [NativeCppClass]
  internal struct FnRemoverEntry {
    private LongType _storage;

  }
}
namespace GuiClr.App {
  /// <summary>
  /// Neither Notify nor IObserver.Update carries any data, so whatever an observer needs after an
  /// update has to be read from somewhere other than these calls.
  /// </summary>
  public interface IObservable {
    void Attach(IObserver observer);
    void Notify();
    /// <summary>
    /// Takes no observer, so this interface gives a caller no way to name which attached observer
    /// should be removed.
    /// </summary>
    void Detach();
  }
}
namespace GuiClr.App {
  public interface IObserver {
    void Update();
  }
}
namespace GuiClr.Audit {
  [StructLayout(LayoutKind.Sequential, Size = 16)]
  [NativeCppClass]
  internal struct EventNativeImpl {
    private LongType _storage;

  }
}
namespace GuiClr.Audit {
  /// <summary>
  /// Members 0 to 7 are contiguous, so a value can index an eight-entry table. TimeStamp shares
  /// Time's value and adds no ninth slot, and a switch cannot use both Time and TimeStamp as case
  /// labels, because they are the same constant.
  /// </summary>
  public enum EventSortType : int {
    SeverityLevel = 0,
    Time = 1,
    Type = 2,
    Message = 3,
    Device = 4,
    VideoStartTime = 5,
    VideoEndTime = 6,
    ClientName = 7,
    // The name 034's door event search sorts by.
    TimeStamp = Time
  }
}
namespace GuiClr.Audit {
  /// <summary>
  /// Values come in blocks. Every block but AccessControl's opens with a Min alias equal to its
  /// first member, and every block ends with a Max value greater than all its members. For example,
  /// ApplicationMin is 4097 and ApplicationMax is 4101, so Min &lt;= v &lt; Max accepts 4097 to
  /// 4100. Blocks have gaps, so a value inside a range is not always a defined member.
  /// </summary>
  public enum EventType : int {
    /// <summary>
    /// Unknown (-1) and All (0) sit below every block, so range checks against the Min and Max
    /// aliases reject both.
    /// </summary>
    Unknown = -1,
    All = 0,
    ApplicationServerStart = 4097,
    /// <summary>
    /// Alias of ApplicationServerStart (4097). As with every Min alias, formatting 4097 may print
    /// either name, and the two cannot both appear as switch cases.
    /// </summary>
    ApplicationMin = 4097,
    ApplicationServerStop = 4098,
    ApplicationBadShutdown = 4099,
    ApplicationLicenseExpiry = 4100,
    ApplicationMax = 4101,
    DbEnvironmentRecovered = 8193,
    DbMin = 8193,
    DbEnvironmentDeleted = 8194,
    /// <summary>
    /// Deprecated members keep their values. Every value here is explicit, so deleting one would
    /// not renumber its neighbours, but a stored event with that number would then format as a bare
    /// integer.
    /// </summary>
    DbDiskSpaceLow_deprecated = 8195,
    DbReindex = 8196,
    DbLost = 8197,
    DbEnvironmentDeletedWithDbs = 8198,
    DbMax = 8199,
    DeviceConnected = 12289,
    DeviceMin = 12289,
    DeviceConnectionError__deprecated = 12290,
    DeviceDigitalInputOff = 12291,
    DeviceDigitalInputOn = 12292,
    DeviceDigitalOutputOff__deprecated = 12293,
    DeviceDigitalOutputOn__deprecated = 12294,
    DeviceDisconnected = 12295,
    DeviceFwUpgradeDone = 12296,
    DeviceFwUpgradeError = 12297,
    DeviceFwUpgradeStarted = 12298,
    DeviceLprMatch = 12299,
    DeviceLprPlateFound = 12300,
    DeviceLprPlateLost = 12301,
    DeviceMotionStart = 12302,
    DeviceMotionStop = 12303,
    DeviceRecordingStarted = 12304,
    DeviceRecordingStopped = 12305,
    DeviceRecordInterrupted = 12306,
    DeviceRecordRestored = 12307,
    DeviceVideoSignalLost = 12308,
    DeviceVideoSignalRestored = 12309,
    DeviceTTxPosEvent = 12310,
    DeviceTTxTransactionStart = 12311,
    DeviceTTxTransactionEnd = 12312,
    DeviceDigitalOutputPulse__deprecated = 12313,
    DeviceCommunicationLost = 12314,
    DeviceCommunicationRestored = 12315,
    DeviceConnectionError = 12316,
    DeviceConnectionRestored = 12317,
    DeviceNoData = 12318,
    DeviceNoDataRecovered = 12319,
    DevicePacketsLost = 12320,
    DevicePacketsRecovered = 12321,
    DeviceFailoverStarted = 12322,
    DeviceFailoverStopped = 12323,
    DevicePtzActivated__deprecated = 12324,
    DevicePtzIdle__deprecated = 12325,
    DevicePresetTourStarted = 12326,
    DevicePresetTourStopped = 12327,
    DeviceAnalyticsStart = 12328,
    DeviceAnalyticsStop = 12329,
    DeviceTampering = 12330,
    DeviceObsoleteFirmware = 12331,
    DeviceUserDefinedArbitraryEventStarted = 12332,
    DeviceUserDefinedArbitraryEventStopped = 12333,
    DevicePresenceDwellStart = 12334,
    DevicePresenceDwellStop = 12335,
    DevicePresenceStart = 12336,
    DevicePresenceStop = 12337,
    DeviceUnusualStart = 12338,
    DeviceUnusualStop = 12339,
    DeviceLongFailed = 12340,
    DevicePaused = 12341,
    DeviceResumed = 12342,
    DeviceAnomalyStart = 12343,
    DeviceAnomalyStop = 12344,
    DeviceClassifiedObjectAnomalyStart = 12345,
    DeviceClassifiedObjectAnomalyStop = 12346,
    /// <summary>
    /// 12347 is skipped between 12346 and 12348. This block also has no members for 12355, 12360 or
    /// 12361.
    /// </summary>
    DeviceFaceMatchStart = 12348,
    DeviceFaceMatchStop = 12349,
    DeviceFacetStart = 12350,
    DeviceFacetStop = 12351,
    DeviceLprPlateUpdate = 12352,
    DeviceEncryptionModeChanged = 12353,
    DeviceHealthStatus = 12354,
    DeviceUserDefinedArbitraryEventError = 12356,
    DeviceUserDefinedArbitraryEventStatus = 12357,
    DeviceWiperStalled = 12358,
    DeviceWiperResumed = 12359,
    DeviceObjectDescription = 12362,
    /// <summary>
    /// One past DeviceObjectDescription (12362), the block's highest member.
    /// </summary>
    DeviceMax = 12363,
    StorageInitError = 16385,
    StorageMin = 16385,
    StorageLowDiskSpace = 16386,
    StorageBackupStarted = 16387,
    StorageBackupEnded = 16388,
    StorageUpgradeDataStarted = 16389,
    StorageUpgradeDataEnded = 16390,
    StorageRecoveryStarted = 16391,
    StorageRecoveryEnded = 16392,
    StorageWriteQueueFull = 16393,
    StorageWritesBlocked = 16394,
    StorageWritesFailed = 16395,
    StorageVolumeFailed = 16396,
    StorageVolumeRestored = 16397,
    StorageSaveBookmarkFailed = 16398,
    StorageBackupReset = 16399,
    StorageMax = 16400,
    SystemClientPackageManagerDisabled__deprecated = 20481,
    SystemMin = 20481,
    SystemClientPackageManagerEnabled__deprecated = 20482,
    SystemEmailError = 20483,
    SystemFwManagerDisabled__deprecated = 20484,
    SystemFwManagerEnabled__deprecated = 20485,
    SystemNetInterfaceAdded = 20486,
    SystemNetInterfaceRemoved = 20487,
    /// <summary>
    /// 20488 and 20489 are not defined, and later in this block 20506 to 20511 are skipped as well.
    /// </summary>
    SystemLowResources = 20490,
    SystemPluginLoadError = 20491,
    SystemPortBinding__deprecated = 20492,
    SystemFileOpenError__deprecated = 20493,
    SystemServerDisconnected = 20494,
    SystemServerIncompatible = 20495,
    SystemHardwareError = 20496,
    SystemServerConnectionLost = 20497,
    SystemClusterNetworkFailureDetected = 20498,
    SystemClusterNetworkFailureResolved = 20499,
    SystemCentralStationTestMessage = 20500,
    SystemActiveDirectorySync = 20501,
    SystemAnalyticsQueueFull = 20502,
    SystemAnalyticsConnectionLost = 20503,
    SystemLprStart = 20504,
    SystemLprStop = 20505,
    SystemCloudClaimFailed = 20512,
    SystemCloudAnonymousClaimFailed = 20513,
    SystemCloudConnectionLost = 20514,
    SystemUserSync = 20515,
    SystemActiveDirectoryConnectionFailed = 20516,
    SystemUserGroupSync = 20517,
    SystemMaxHttpConnectionsReached = 20518,
    SystemCloudAiConnectionLost = 20519,
    SystemMax = 20520,
    UserLogin = 24577,
    UserMin = 24577,
    UserLogout = 24578,
    UserBookmark = 24579,
    UserSettingDevice = 24580,
    UserSettingServer = 24581,
    UserAlarm = 24582,
    UserTTxDataFormat = 24583,
    UserTTxTextSource = 24584,
    UserTTxWatchGroup = 24585,
    UserRule = 24586,
    UserRuleSetDefault = 24587,
    UserScheduleDevice = 24588,
    UserScheduleTemplate = 24589,
    UserUser = 24590,
    UserUserGroup = 24591,
    UserDeviceConnect = 24592,
    UserDeviceDisconnect = 24593,
    UserDeviceFailover = 24594,
    UserLicensePlateWatchlist = 24595,
    UserExport = 24596,
    UserExportSnapshot__deprecated = 24597,
    UserPtzActivated = 24598,
    UserPtzIdle = 24599,
    UserDigitalOutputTriggered = 24600,
    UserForcedLogout = 24601,
    UserSpeakerActivated = 24602,
    UserSpeakerDeactivated = 24603,
    UserSavedViewCreate = 24604,
    UserSavedViewDelete = 24605,
    UserSavedViewModify = 24606,
    UserSavedViewArmedPanel = 24607,
    UserSavedViewWebPanel = 24608,
    UserSavedViewTtxPanel = 24609,
    UserSavedViewMapPanel = 24610,
    UserSavedViewImagePanel = 24611,
    UserViewCollaborationRequest = 24612,
    UserVirtualMatrixMonitorOpen = 24613,
    UserPtzLock = 24614,
    UserClusterSettingsExportSuccess = 24615,
    UserClusterSettingsExportFail = 24616,
    UserClusterSettingsImportSuccess = 24617,
    UserClusterSettingsImportFail = 24618,
    UserMapCreate = 24619,
    UserMapDelete = 24620,
    UserMapModify = 24621,
    UserWebLinkCreate = 24622,
    UserWebLinkDelete = 24623,
    UserWebLinkModify = 24624,
    UserSettingSite = 24625,
    UserSiteViewModify = 24626,
    UserTriggerMacro = 24627,
    UserClientUpgradeStart = 24628,
    UserClientUpgradeSuccess = 24629,
    UserClientUpgradeFail = 24630,
    UserClusterMergeSuccess = 24631,
    UserClusterMergeFail = 24632,
    UserLicensePlateChannel = 24633,
    UserAnalyticsTeachApply = 24634,
    UserAnalyticsTeachRestore = 24635,
    UserAnalyticsSelfLearningReset = 24636,
    UserDeviceChangeEndpoint = 24637,
    UserDeviceModifyCredentials = 24638,
    UserCentralStationTestMessage = 24639,
    UserLoginFailure = 24640,
    UserAccessVideoLive = 24641,
    UserAccessVideoRecorded = 24642,
    UserLoginSecondary = 24643,
    UserDoorGrant = 24644,
    UserUnusualMotionLearningReset = 24645,
    UserCloudClaimCalled = 24646,
    UserCloudUnclaimCalled = 24647,
    UserMetadataRetentionChanged = 24648,
    UserCloudAnonymousClaimCalled = 24649,
    /// <summary>
    /// Declared out of numeric order: 24656 sits between 24649 and 24650, and 24655 and 24657 come
    /// later. C# accepts duplicate enum values without a warning, so a new member's value must be
    /// checked against the whole block, not just the line above it.
    /// </summary>
    UserCloudAnonymousClaimStatusUpdateCalled = 24656,
    UserUserAccessInfo = 24650,
    UserLicenseModify = 24651,
    UserSiteUpgrade = 24652,
    UserClusterDetachSuccess = 24653,
    UserClusterDetachFail = 24654,
    UserClusterExtendedMergeSuccess = 24655,
    UserClusterExtendedMergeFail = 24657,
    UserClusterExtendedDetachSuccess = 24658,
    UserClusterExtendedDetachFail = 24659,
    UserEditIdentityWatchlist = 24660,
    UserEOPerformed = 24661,
    UserUnusualActivityLearningReset = 24662,
    UserSearchAppearance = 24663,
    UserRankRestrictedLogin = 24664,
    UserMapDeviceAction = 24665,
    /// <summary>
    /// No member has 24666, so UserMax is two above the highest member, UserMapDeviceAction
    /// (24665).
    /// </summary>
    UserMax = 24667,
    AlarmAcknowledged = 28673,
    AlarmMin = 28673,
    AlarmTriggered = 28674,
    AlarmAssigned = 28675,
    AlarmUnassigned = 28676,
    AlarmPurged = 28677,
    AlarmRecordStart = 28678,
    AlarmRecordEnd = 28679,
    AlarmMax = 28680,
    /// <summary>
    /// This block has no Min alias, so its lower bound has to be written as
    /// AccessControlDoorAccessDenied (32769). AccessControlMax (32790) is one past
    /// AccessControlUnsupportedFeature.
    /// </summary>
    AccessControlDoorAccessDenied = 32769,
    AccessControlDoorAccessGranted = 32770,
    AccessControlDoorForced = 32771,
    AccessControlDuress = 32772,
    AccessControlRex = 32773,
    AccessControlDoorHeldOpen = 32774,
    AccessControlDoorOpened = 32775,
    AccessControlDoorClosed = 32776,
    AccessControlConnected = 32777,
    AccessControlDisconnected = 32778,
    AccessControlDoorForcedNormal = 32779,
    AccessControlDoorHeldOpenNormal = 32780,
    AccessControlCertValidationFailed = 32781,
    AccessControlNewCertTrusted = 32782,
    AccessControlEventServiceOffline = 32783,
    AccessControlEventServiceRestored = 32784,
    AccessControlInputActivated = 32785,
    AccessControlInputDeactivated = 32786,
    AccessControlInputInError = 32787,
    AccessControlInputNotInError = 32788,
    AccessControlUnsupportedFeature = 32789,
    AccessControlMax = 32790,
    /// <summary>
    /// Max and __eventSize lie above every block and name no event. __eventSize is Max plus one.
    /// </summary>
    Max = 65535,
    __eventSize = 65536,
    // The door events 034's identity search asks for: each denial reason is the door's access-denied
    // event (the reason is in its details), each grant the access-granted one.
    ACSDenialNoEntryAllowed = AccessControlDoorAccessDenied,
    /// <summary>
    /// These aliases all equal AccessControlDoorAccessDenied (32769), so filtering on any one of
    /// them matches every denial. Parsing any of their names yields 32769, ToString on 32769
    /// returns one of the shared names without a guarantee of which, and a switch cannot list two
    /// of them as separate cases.
    /// </summary>
    ACSDenialNoReEntryAllowed = AccessControlDoorAccessDenied,
    ACSDenialOutsideAccessHours = AccessControlDoorAccessDenied,
    ACSTimedEventAccessDenied = AccessControlDoorAccessDenied,
    ACSDenialExitRequired = AccessControlDoorAccessDenied,
    ACSDenialCardExpired = AccessControlDoorAccessDenied,
    ACSDenialPinRejected = AccessControlDoorAccessDenied,
    /// <summary>
    /// The three grant aliases equal AccessControlDoorAccessGranted (32770), so they select exactly
    /// the same events as that member and as one another.
    /// </summary>
    ACSTimedEventAccessGranted = AccessControlDoorAccessGranted,
    ACSAccessGranted = AccessControlDoorAccessGranted,
    ACSLockdownGrant = AccessControlDoorAccessGranted
  }
}
namespace GuiClr.Audit {
  [StructLayout(LayoutKind.Sequential, Size = 16)]
  [NativeCppClass]
  internal struct EventAccessControlDoorNativeImpl {
    private LongType _storage;

  }
}
namespace GuiClr.Audit {
  /// <summary>
  /// Application through AccessControl run 1 to 8 in the same order as EventType's blocks. Unknown
  /// is 0 here while EventType.Unknown is -1, so casting one Unknown to the other enum does not
  /// give Unknown.
  /// </summary>
  public enum EventCategory : int {
    Unknown = 0,
    Application = 1,
    Database = 2,
    Device = 3,
    Storage = 4,
    System = 5,
    User = 6,
    Alarm = 7,
    AccessControl = 8,
    /// <summary>
    /// Equals the number of members above it (0 through 8), so it can size an array indexed by
    /// category. It is not itself a category.
    /// </summary>
    __eventCategorySize = 9
  }
}
namespace GuiClr.Audit {
  /// <summary>
  /// Each handler receives one String and returns nothing, so a multicast invocation passes the
  /// same value to every handler and produces no result.
  /// </summary>
  public delegate void SystemStringHandler(String value);
}
namespace GuiClr.Audit {
  [StructLayout(LayoutKind.Sequential, Size = 16)]
  [NativeCppClass]
  internal struct VideoAccessEventNativeImpl {
    private LongType _storage;

  }
}
namespace Media {
  /// <summary>
  /// Int32Type storage with Size 8 gives 4-byte alignment, and each assignment copies 8 bytes.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [NativeCppClass]
  internal struct AnomalousBehavior_t {
    private Int32Type _storage;

  }
}
namespace Media {
  [StructLayout(LayoutKind.Sequential, Size = 48)]
  [NativeCppClass]
  internal struct AnomalyData_t {
    private LongType _storage;

  }
}
namespace Media {
  [StructLayout(LayoutKind.Sequential, Size = 40)]
  [UnsafeValueType]
  [NativeCppClass]
  internal struct AnomalyDetectionParameters_t {
    private LongType _storage;

  }
}
namespace Media {
  [StructLayout(LayoutKind.Sequential, Size = 12)]
  [NativeCppClass]
  internal struct AnomalyDiagnosticsParameters_t {
    private Int32Type _storage;

  }
}
namespace Media {
  [StructLayout(LayoutKind.Sequential, Size = 80)]
  [NativeCppClass]
  internal struct AnomalyProfile_t {
    private LongType _storage;

  }
}
namespace Media {
  [StructLayout(LayoutKind.Sequential, Size = 20)]
  [NativeCppClass]
  internal struct AnomalyState_t {
    private Int32Type _storage;

  }
}
namespace Media {
  [StructLayout(LayoutKind.Sequential, Size = 56)]
  [NativeCppClass]
  internal struct Anomaly_t {
    private LongType _storage;

  }
}
namespace Media {
  [StructLayout(LayoutKind.Sequential, Size = 12)]
  [UnsafeValueType]
  [NativeCppClass]
  internal struct BlackBodyInfo_t {
    private Int32Type _storage;

  }
}
namespace Media {
  [StructLayout(LayoutKind.Sequential, Size = 20)]
  [NativeCppClass]
  internal struct CellAnomaly_t {
    private Int32Type _storage;

  }
}
namespace Media {
  /// <summary>
  /// Int16Type storage gives this 4-byte struct 2-byte alignment, the loosest among these
  /// placeholders, so it may start at any even offset in an enclosing sequential struct.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 4)]
  [NativeCppClass]
  internal struct ImgDimension_t {
    private Int16Type _storage;

  }
}
namespace Media {
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [NativeCppClass]
  internal struct MediaContainerised_t {
    private Int32Type _storage;

  }
}
namespace Media {
  /// <summary>
  /// Single storage with Size 16 gives float alignment across 16 bytes.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 16)]
  [NativeCppClass]
  internal struct NormRectangle {
    private SingleType _storage;

  }
}
namespace Media {
  [StructLayout(LayoutKind.Sequential, Size = 12)]
  [NativeCppClass]
  internal struct SensorInfo_t {
    private Int32Type _storage;

  }
}
namespace Media {
  /// <summary>
  /// 96 bytes with UnsafeValueType, the same size as Net.AddrSession, though the two are unrelated
  /// types.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 96)]
  [UnsafeValueType]
  [NativeCppClass]
  internal struct UnusualContainer_t {
    private LongType _storage;

  }
}
namespace Media {
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [NativeCppClass]
  internal struct Vector2D_t {
    private SingleType _storage;

  }
}
namespace Media {
  [StructLayout(LayoutKind.Sequential, Size = 12)]
  [NativeCppClass]
  internal struct Vector3D_t {
    private SingleType _storage;

  }
}
namespace Net {
  [StructLayout(LayoutKind.Sequential, Size = 80)]
  [UnsafeValueType]
  [NativeCppClass]
  internal struct AddrBuffer {
    private LongType _storage;

  }
}
namespace Net {
  [StructLayout(LayoutKind.Sequential, Size = 88)]
  [UnsafeValueType]
  [NativeCppClass]
  internal struct AddrTable {
    private LongType _storage;

  }
}
namespace Net {
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [NativeCppClass]
  internal struct ICertPinningCtx {
    private LongType _storage;

  }
}
namespace Net {
  [StructLayout(LayoutKind.Sequential, Size = 88)]
  [UnsafeValueType]
  [NativeCppClass]
  internal struct AddrConnection {
    private LongType _storage;

  }
}
namespace Net {
  [StructLayout(LayoutKind.Sequential, Size = 96)]
  [UnsafeValueType]
  [NativeCppClass]
  internal struct AddrSession {
    private LongType _storage;

  }
}
namespace Net {
  /// <summary>
  /// Public and CLSCompliant(false), like FnRemover. Each assignment copies all 80 bytes, and
  /// UnsafeValueType adds stack overrun checks to its locals.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 80)]
  [UnsafeValueType]
  [CLSCompliant(false)]
  [NativeCppClass]
  public struct SslCertificate {
    private LongType _storage;

  }
}
namespace Owl {
  [StructLayout(LayoutKind.Sequential, Size = 16)]
  [NativeCppClass]
  internal struct ViewHandle {
    private LongType _storage;

  }
}
namespace Owl {
  [StructLayout(LayoutKind.Sequential, Size = 16)]
  [NativeCppClass]
  internal struct ViewBounds {
    private LongType _storage;

  }
}
namespace Owl {
  [StructLayout(LayoutKind.Sequential, Size = 16)]
  [NativeCppClass]
  internal struct ViewSettings {
    private LongType _storage;

  }
}
namespace Owl {
  /// <summary>
  /// IncreaseRefCount returns an Int32Type while DecreaseRefCount returns nothing, so only the
  /// increment reports a count to its caller.
  /// </summary>
  internal interface IViewControlBase {
    Int32Type IncreaseRefCount();
    void DecreaseRefCount();
  }
}
namespace Owl {
  /// <summary>
  /// ViewRenderer and ViewPresenter both declare 40 bytes. As with the three 16-byte view types
  /// above, equal sizes do not make them interchangeable.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 40)]
  [NativeCppClass]
  internal struct ViewRenderer {
    private LongType _storage;

  }
}
namespace Owl {
  [StructLayout(LayoutKind.Sequential, Size = 40)]
  [NativeCppClass]
  internal struct ViewPresenter {
    private LongType _storage;

  }
}
