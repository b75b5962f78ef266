/*
 * Declares the shared contracts and codes of the EagleClr layer. Interfaces cover version queries,
 * a leveled logger, cancellable operations, network endpoints and a bit set. The Error, Severity
 * and SecureConnectionTypes enums sit beside an Error callback and one opaque 8-byte native
 * struct. Outcomes travel as Error values, where 0 means success and negative values mean failure.
 * Many enum members are aliases sharing one value, so code must compare numbers rather than names.
 * Every bool parameter or return marshaled as U1 crosses to native code as a single byte.
 */
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EagleClr
{
    /// <summary>
    /// The version parts come back through ref parameters, so the callee can write into the
    /// caller's own variables. C# requires each argument to be assigned before the call, for
    /// example int a = 0, b = 0, c = 0, d = 0; then GetClientVersion(ref a, ref b, ref c, ref d).
    /// </summary>
    public interface IVersionUtils
    {
        void GetClientVersion(ref int major, ref int minor, ref int cycle, ref int release);
        /// <summary>
        /// Takes the same four ref parameters as GetClientVersion plus a fifth, build, so a caller
        /// needing the build number makes one call instead of two.
        /// </summary>
        void GetClientVersionWithBuildNumber(ref int major, ref int minor, ref int cycle, ref int release, ref int build);
    }
  
    /// <summary>
    /// A logger with five levels, Fatal through Debug. Each level comes in four forms: plain, with
    /// a pFunc string, Force with a bFunc bool, and Force with a pFunc string. Every message method
    /// ends in params object[], so a call with no extra values passes an empty array. A call
    /// passing a single null passes a null array, not an array holding null.
    /// </summary>
    public interface IRalvibexLogger
    {

        /// <summary>
        /// The plain forms take only the message and the params array; the Func forms that follow
        /// add pFunc ahead of the message.
        /// </summary>
        void Fatal(string pMessage, params object[] pArgs);
        void Error(string pMessage, params object[] pArgs);
        void Warning(string pMessage, params object[] pArgs);
        void Info(string pMessage, params object[] pArgs);
        void Debug(string pMessage, params object[] pArgs);
        void FatalFunc(string pFunc, string pMessage, params object[] pArgs);
        void ErrorFunc(string pFunc, string pMessage, params object[] pArgs);
        void WarningFunc(string pFunc, string pMessage, params object[] pArgs);
        void InfoFunc(string pFunc, string pMessage, params object[] pArgs);
        void DebugFunc(string pFunc, string pMessage, params object[] pArgs);
        /// <summary>
        /// bFunc is marshaled as one byte (U1) to match a native one-byte bool instead of the
        /// default four-byte Win32 BOOL; each Force method in this group does the same.
        /// </summary>
        void ForceFatal([MarshalAs(UnmanagedType.U1)] bool bFunc, string pMessage, params object[] pArgs);
        void ForceError([MarshalAs(UnmanagedType.U1)] bool bFunc, string pMessage, params object[] pArgs);
        void ForceWarning([MarshalAs(UnmanagedType.U1)] bool bFunc, string pMessage, params object[] pArgs);
        void ForceInfo([MarshalAs(UnmanagedType.U1)] bool bFunc, string pMessage, params object[] pArgs);
        void ForceDebug([MarshalAs(UnmanagedType.U1)] bool bFunc, string pMessage, params object[] pArgs);
        /// <summary>
        /// These Force...Func methods take pFunc as a string where the five Force methods above
        /// take bFunc as a bool, so the two groups are not interchangeable overloads.
        /// </summary>
        void ForceFatalFunc(string pFunc, string pMessage, params object[] pArgs);
        void ForceErrorFunc(string pFunc, string pMessage, params object[] pArgs);
        void ForceWarningFunc(string pFunc, string pMessage, params object[] pArgs);
        void ForceInfoFunc(string pFunc, string pMessage, params object[] pArgs);
        void ForceDebugFunc(string pFunc, string pMessage, params object[] pArgs);
        string GetName();
        /// <summary>
        /// The five Is...Enabled queries, one per level, each return a one-byte bool, so a caller
        /// can test a level before building the arguments for it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsFatalEnabled();
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsErrorEnabled();
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsWarningEnabled();
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsInfoEnabled();
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsDebugEnabled();
    }

    /// <summary>
    /// Exposes only Cancel, so a holder of this interface can stop the operation but cannot read
    /// its progress or its result through it.
    /// </summary>
    public interface IAsyncOperation
    {
        void Cancel();
    }

/// <summary>
/// Extends IEquatable and IComparable of its own type, so endpoints can be compared with
/// Equals(IAppEndpoint) and ordered with CompareTo, for example by List.Sort or in a sorted
/// collection. Every bool property reads back as a one-byte value.
/// </summary>
public interface IAppEndpoint : IEquatable<IAppEndpoint>, IComparable<IAppEndpoint>
	{
		//! Returns true if this address is valid, false if an error occured.
		bool IsValid { [return: MarshalAs(UnmanagedType.U1)] get; }

		//! Returns true if the endpoint is IP-based (or HTTP)
		bool IsIp { [return: MarshalAs(UnmanagedType.U1)] get; }

		//! Returns true of this is the localhost address.
		bool IsLocalhostAddr { [return: MarshalAs(UnmanagedType.U1)] get; }

		//! Returns true if this connection is securely encrypted.
		bool IsSecure { [return: MarshalAs(UnmanagedType.U1)] get; }

		//! Returns true if this connection carries control traffic
		bool IsControlTraffic { [return: MarshalAs(UnmanagedType.U1)] get; }

		//! Returns the security type of the endpoint.
		SecureConnectionTypes SecurityType { get; }

		//! Returns the host name part of this address.
		string Host { get; }

		//! Returns the FDQN of this address.
		string Fqdn { get; }

		/// <summary>
		/// Returns the framework's System.Uri; the full name keeps it apart from the Uri struct
		/// that this assembly declares in the Net namespace.
		/// </summary>
		System.Uri ToUri();

		/// <summary>
		/// IPAddress is the only type this file takes from System.Net.
		/// </summary>
		IPAddress ToIpAddress();
	};

    /// <summary>
    /// An 8-byte value type with no managed fields, standing for a native C++ class; managed code
    /// can hold it and pass it on but cannot read its contents. Owl declares a struct with the same
    /// name and size, which is a separate type because the namespaces differ.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct IAutoNativePtrDeleter
    {
    }

/// <summary>
/// A bit set addressed by an int index; both the getter and the setter marshal the bool as one
/// byte.
/// </summary>
public interface IBits
	{
		bool this[int n]
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get; [param: MarshalAs(UnmanagedType.U1)]
			 set;
		}

		void Reset();
	};

/// <summary>
/// Int-backed status codes: 0 is Success, 1 and 2 are the only positive values, and negative values
/// are failures. The failures are grouped in bands: files and I/O from -100, memory from -200,
/// connections from -300, devices from -400, SOAP from -600, XML documents from -700, licence keys
/// from -850. Because many names share a value, Enum.GetName or ToString returns only one of those
/// names. A switch cannot list two aliases as separate case labels, because they are the same
/// constant.
/// </summary>
public enum Error
            {
                /// <summary>
                /// Completed (2) and Pending_deprecated (1) are the only values above zero, so a
                /// check of value &lt; 0 treats both as non-failures, while value == Success treats
                /// both as something else.
                /// </summary>
                Completed = 2,
                /// <summary>
                /// Pending_deprecated holds 1 while Pending further down holds -69, so the two
                /// names compare unequal.
                /// </summary>
                Pending_deprecated = 1,
                Success = 0,
                /// <summary>
                /// The other names the GUI gives Success.
                /// </summary>
                OK = Success,
                /// <summary>
                /// SUCCESS, eSuccess, e_NONE, None and EV_SUCCESS are all 0 and compare equal to
                /// Success and to each other.
                /// </summary>
                SUCCESS = Success,
                eSuccess = Success,
                e_NONE = Success,
                None = Success,
                EV_SUCCESS = Success,
                /// <summary>
                /// Error is both the enum's name and this member (-1); inside the enum body the
                /// bare name means the member, which Fail, EV_ERROR and k_Fail rely on.
                /// </summary>
                Error = -1,
                Fail = Error,
                /// <summary>
                /// Together with Error, the general-purpose codes run from -1 to -89 with no gaps.
                /// </summary>
                Empty = -2,
                Retry = -3,
                Full = -4,
                Shutdown = -5,
                NoFreeItems = -6,
                Exception = -7,
                Aborted = -8,
                Timeout = -9,
                BufferTooSmall = -10,
                DataInvalid = -11,
                InsertFailed = -12,
                QuotaExceeded = -13,
                ReplaceFailed = -14,
                ShuttingDown = -15,
                InsufficientResources = -16,
                InProgress = -17,
                RetriesExceeded = -18,
                ModifyFailed = -19,
                OsError = -20,
                UnterminatedString = -21,
                MaxSizeExceeded = -22,
                OutOfRange = -23,
                OutOfOrder = -24,
                NotFound = -25,
                NotSupported = -26,
                NotInitialized = -27,
                NotRegistered = -28,
                NotAttached = -29,
                NotReady = -30,
                NullArgument = -31,
                NullPointer = -32,
                InvalidId = -33,
                InvalidKey = -34,
                InvalidName = -35,
                InvalidType = -36,
                InvalidSize = -37,
                InvalidFormat = -38,
                InvalidVersion = -39,
                InvalidConfiguration = -40,
                InvalidArgument = -41,
                InvalidHandle = -42,
                AlreadyInitialized = -43,
                AlreadyRunning = -44,
                AlreadyRegistered = -45,
                AlreadyAttached = -46,
                AlreadyExists = -47,
                AlreadyLocked = -48,
                InitializationFailed = -49,
                InternalError = -50,
                DuplicateEntry = -51,
                InvalidUuid = -52,
                ConversionError = -53,
                ResyncRequired = -54,
                NotPossible = -55,
                NotImplemented = -56,
                AccessDenied = -57,
                Conflict = -58,
                RequirementsUnsatisfied = -59,
                InvalidResponse = -60,
                Initializing = -61,
                SystemError = -62,
                Busy = -63,
                NotAllowed = -64,
                LicenseViolation = -65,
                Incompatible = -66,
                Skipped = -67,
                NonRecoverableInit = -68,
                Pending = -69,
                MultipleEntriesFound = -70,
                EncodeFailed = -71,
                DecodeFailed = -72,
                InvokeFailed = -73,
                InvalidState = -74,
                ResourceInUse = -75,
                DestinationIncorrect = -76,
                DestinationGroupIncorrect = -77,
                DestinationSessionIncorrect = -78,
                SourceGroupMustMatchDestination = -79,
                InvalidSession = -80,
                NotAMember = -81,
                Removed = -82,
                PreconditionViolated = -83,
                ApplicationError = -84,
                TransportError = -85,
                NoRouteToDestination = -86,
                BadRequest = -87,
                ConflictingLdapDomains = -88,
                CacheNotAvailible = -89,
                /// <summary>
                /// File and disk codes run from -100 to -135, with socket failures placed inside
                /// this band (-110 to -114 and -125 to -127).
                /// </summary>
                FileReadError = -100,
                FileWriteError = -101,
                FileNotFound = -102,
                FileNotOpen = -103,
                FileExists = -104,
                FileCreateError = -105,
                FileCloseError = -106,
                ChecksumFailed = -107,
                PathNotFound = -108,
                DiskFull = -109,
                SocketCreateFailed = -110,
                SocketBindFailed = -111,
                SocketOpenFailed = -112,
                SocketCloseFailed = -113,
                SocketIoFailed = -114,
                FilePointerError = -115,
                FileSizeSetError = -116,
                FailedToCreateDir = -117,
                InvalidPath = -118,
                NotEnoughFreeSpace = -119,
                IoDevice = -120,
                WorkingSetQuota = -121,
                FileOpenError = -122,
                FileDeleteError = -123,
                EndOfFile = -124,
                SocketWriteFailed = -125,
                SocketReadFailed = -126,
                SocketOperationFailed = -127,
                FileMoveError = -128,
                NoSystemResources = -129,
                FileDeletionPending = -130,
                DeflateError = -131,
                InflateError = -132,
                NoConnectionToDb = -133,
                EncryptionFailed = -134,
                ResourceLoadFailed = -135,
                /// <summary>
                /// Memory and allocation codes, -200 to -205.
                /// </summary>
                AllocFailed = -200,
                DeallocFailed = -201,
                OutOfMemory = -202,
                InvalidAlignment = -203,
                NoFreeChunks = -204,
                CastFailure = -205,
                /// <summary>
                /// ThreadCreateFailed (-800) is declared ahead of the -700 band; every member here
                /// has an explicit value, so declaration order never changes a number.
                /// </summary>
                ThreadCreateFailed = -800,
                /// <summary>
                /// The -700 to -718 band covers paths and XML documents, plus OperationCancelled
                /// (-717), which TaskCancelled and Cancelled alias further down.
                /// </summary>
                BadPath = -700,
                NotDir = -701,
                TooManyLinks = -702,
                Access = -703,
                NameError = -704,
                TopNotRoot = -705,
                ParseError = -706,
                EmptyDoc = -707,
                UnsupportedType = -708,
                CantFindAttribute = -709,
                NoDocument = -710,
                XmlSerializeFailure = -711,
                DocAlreadyExists = -712,
                DocCreateError = -713,
                XmlWriteError = -714,
                XmlInitError = -715,
                XmlShutdownError = -716,
                OperationCancelled = -717,
                IllegalPathString = -718,
                /// <summary>
                /// Licence key and deactivation codes, -850 to -870; most of the k_BulkLicense
                /// names and every LicensingDisallowedBy name further down resolve into this band.
                /// </summary>
                LicenseKeyInvalidServerBoundFingerprint = -850,
                LicenseKeyWrongSiteIdFingerprint = -851,
                LicenseKeyNotCompatMultiServerSite = -852,
                LicenseKeyAlreadyDeactivated = -853,
                LicensePartialDeactivationNotAllowed = -854,
                LicenseDeactivationCameraConnectionsExceeded = -855,
                LicenseDeactivationLprChannelsExceeded = -856,
                LicenseDeactivationPosConnectionsExceeded = -857,
                LicenseSiteIntegrityFailure = -858,
                LicenseDeactivationRulesExceeded = -859,
                LicenseOverMaxRules = -860,
                LicenseOverMaxDevices = -861,
                LicenseDoesNotSupportClustering = -862,
                LicenseCausalityViolation = -863,
                LicenseDecreaseMaxDevices = -864,
                LicenseDeactivationAnalyticsChannelsExceeded = -865,
                LicenseOverMaxAnalytics = -866,
                LicenseDeactivationFaceMatchChannelsExceeded = -867,
                LicenseOverMaxFaceMatch = -868,
                LicenseDeactivationWeaponDetectionChannelsExceeded = -869,
                LicenseOverMaxWeaponDetection = -870,
                /// <summary>
                /// Connection, address and login codes, -300 to -338; no member takes -308 or -327.
                /// </summary>
                NotConnected = -300,
                NotAcquired = -301,
                AlreadyConnected = -302,
                AlreadyAcquired = -303,
                ConnectionFailed = -304,
                UnsupportedConnectionType = -305,
                InvalidSessionToken = -306,
                InvalidSectionId = -307,
                InvalidInfoItemId = -309,
                InvalidInfoId = -310,
                InvalidItemId = -311,
                InvalidHeaderSize = -312,
                InvalidDataSize = -313,
                InvalidPacketType = -314,
                InvalidProtocolType = -315,
                ArpLookupFailed = -316,
                ReadOnly = -317,
                InvalidIpAddress = -318,
                InvalidHostIpAddress = -319,
                InvalidNetworkMask = -320,
                NoAvailableInterfaces = -321,
                InvalidIpAddressType = -322,
                NotLoggedIn = -323,
                AlreadyLoggedIn = -324,
                AuthenticationFailed = -325,
                InsufficientPermissions = -326,
                InvalidPlatform = -328,
                LinkDown = -329,
                NetworkDown = -330,
                ConnectionLimitReached = -331,
                InvalidPeerAddress = -332,
                MachineUuidAlreadyAuthenticated = -333,
                InvalidPort = -334,
                InvalidPayload = -335,
                ConnectionClosed = -336,
                DestinationUnreachable = -337,
                RemoteHostDown = -338,
                /// <summary>
                /// SOAP and transport codes, -600 to -610.
                /// </summary>
                SoapError = -600,
                SoapServerTimeout = -601,
                Ssl = -602,
                CommunicationFailure = -603,
                CommunicationTimeout = -604,
                Soap2SysConvert = -605,
                Sys2SoapConvert = -606,
                SocketClosed = -607,
                SendFailed = -608,
                NoResponse = -609,
                CertValidationFailed = -610,
                /// <summary>
                /// Device codes from -400; no member takes -404 or -405.
                /// </summary>
                InvalidDeviceType = -400,
                InvalidDeviceRootId = -401,
                InvalidDeviceEntityId = -402,
                DuplicateDeviceId = -403,
                NoDatabase = -406,
                NoClientDefined = -407,
                FirmwareBusyUpgrading = -408,
                UnknownDevice = -409,
                DeviceRebooting = -410,
                LinkedDeviceOffline = -411,
                DeviceFactoryDefault = -412,
                LegacyCameraCustomCertUnsupported = -413,
                UnsecureConnection = -414,
                /// <summary>
                /// Codes for archives, configuration and file-system entries, -450 to -461.
                /// </summary>
                TargetNotFound = -450,
                NotesParseError = -451,
                ArchiveLoadError = -452,
                ArchiveSaveError = -453,
                FileSystemRootMissing = -454,
                NoConfiguration = -455,
                CopyFailed = -456,
                AlreadyExistFileSystem = -457,
                AlreadyExistConfig = -458,
                NotADirectory = -459,
                NotAFile = -460,
                DeleteFailed = -461,
                /// <summary>
                /// Codes for a configuration that exceeds a count or lacks a feature, -480 to -487.
                /// </summary>
                TooManyCams = -480,
                TooManyAudio = -481,
                TooManyTtx = -482,
                NoHdProCams = -483,
                NoFailover = -484,
                TooManySpeaker = -485,
                TooManyFaceMatch = -486,
                TooManyFipsCams = -487,
                /// <summary>
                /// Control-set codes start at -1000; no member takes -1006, -1024 or -1027, and
                /// from -1028 the values run without gaps down to RpcError at -1041.
                /// </summary>
                NoSelection = -1000,
                ControlSetAlreadyExist = -1001,
                ActivationAlreadyInProgress = -1002,
                ControlNotInSubmitPool = -1003,
                FailedToFindUcsm = -1004,
                ControlSetSectionNotFound = -1005,
                FailedToResolveControlSet = -1007,
                SetItemWithUnlikeIds = -1008,
                SettingUnlikeType = -1009,
                InvalidPermission = -1010,
                OverlayUnlikeTypes = -1011,
                InvalidItemType = -1012,
                ItemWithNoInfo = -1013,
                UnwriteableInfo = -1014,
                InvalidControlSetId = -1015,
                InvalidInstanceId = -1016,
                NoSectionForType = -1017,
                NotAssocWithGroup = -1018,
                ControlSetNext = -1019,
                ControlSetCurrent = -1020,
                ControlSetNextOrCurrent = -1021,
                ImageProcessorInternalError = -1022,
                UndefinedEndpoint = -1023,
                PreviousSubmitNotAck = -1025,
                NoPreviouslyCommittedCs = -1026,
                ControlsetIdsDontMatch = -1028,
                ControlsetValueUnchanged = -1029,
                MaxLoggedInClients = -1030,
                TimestampLTPrevious = -1031,
                TimestampFutureThresh = -1032,
                PlaybackGroupNotFound = -1033,
                ProtectionLimit = -1034,
                AlreadyRecording = -1035,
                NotRecording = -1036,
                LicenseServerClassConflict = -1037,
                LicenseVendorIdConflict = -1038,
                LicenseServerLoginsExceeded = -1039,
                LicenseChildSitesExceeded = -1040,
                RpcError = -1041,
                /// <summary>
                /// Scheduling and event codes, -1201 to -1213.
                /// </summary>
                OrdinalExceedsRepeatUntil = -1201,
                IllegalIntersectionTime = -1202,
                FailedToAddEventType = -1203,
                FailedToFindEvent = -1204,
                RecurringEventNotWellDefd = -1205,
                GroupEventIllegalTime = -1206,
                NotSingleEvent = -1207,
                RecurrenceNotWellDefd = -1208,
                CantGenUuid = -1209,
                IdIsNotDefault = -1210,
                IdIsDefault = -1211,
                TemplateDoesntExist = -1212,
                CantDeleteDefaultTemplate = -1213,
                /// <summary>
                /// Mail codes, -1301 to -1310. SMTPAuthenticationFailed (-1308) and
                /// AuthenticationFailed (-325) are different values, so a check for one never
                /// matches the other.
                /// </summary>
                SmtpServerRequired = -1301,
                ConnectionDropped = -1302,
                FailedToConnect = -1303,
                RecipientsMissing = -1304,
                FromMissing = -1305,
                SenderRejected = -1306,
                RecipientsRejected = -1307,
                SMTPAuthenticationFailed = -1308,
                LogonFailed = -1309,
                SMTPSendFailed = -1310,
                /// <summary>
                /// Lock codes at -1401 and -1402, then teach-marker, watch-list and detection codes
                /// from -1421 to -1426.
                /// </summary>
                LockDefinitionOverlap = -1401,
                LocksNotMutuallyExclusive = -1402,
                TooFewTeachMarkers = -1421,
                TooManyTeachMarkers = -1422,
                WatchListFull = -1423,
                InvalidDetections = -1424,
                NoDetections = -1425,
                MultipleDetections = -1426,
                /// <summary>
                /// Volume, stored-state and bookmark codes, -1500 to -1505.
                /// </summary>
                VolumeNotFound = -1500,
                RootStateNotFound = -1501,
                EntityStateNotFound = -1502,
                ServerBookmarkSaveFailed = -1503,
                TooManyBookmarks = -1504,
                DecryptionFailed = -1505,
                /// <summary>
                /// Password and sign-in codes, -1600 to -1611.
                /// </summary>
                InvalidPassword = -1600,
                ExpiredPassword = -1601,
                SamePassword = -1602,
                UserDisabled = -1603,
                UserNotFound = -1604,
                SspiError = -1605,
                UpgradeCredentials = -1606,
                SameSecondaryUser = -1607,
                IneligibleSecondaryUser = -1608,
                AlreadyDualAuthorized = -1609,
                TotpCodeRequired = -1610,
                TotpCodeIncorrect = -1611,
                /// <summary>
                /// Order-processing codes, -1700 to -1703.
                /// </summary>
                AlreadyProcessing = -1700,
                NotCheckedOutForProcessing = -1701,
                OrderComplete = -1702,
                SubResultCleared = -1703,
                /// <summary>
                /// Alarm codes, -1800 to -1810.
                /// </summary>
                AlreadyActive = -1800,
                AlreadyAcknowledged = -1801,
                InvalidAckPermission = -1802,
                NotEnabled = -1803,
                NotActive = -1804,
                NotAssigned = -1805,
                UserNotAssociated = -1806,
                AlreadyPurged = -1807,
                CantPurgeActiveAlarm = -1808,
                CantPurgeAcknowledgedAlarm = -1809,
                TextRequiredForAcknowledge = -1810,
                /// <summary>
                /// Cluster and site codes, -1850 to -1854.
                /// </summary>
                NotSingletonCluster = -1850,
                NotReadyUnavailableServers = -1851,
                NotAllowedParentSite = -1852,
                NotAllowedChildSite = -1853,
                NotAllowedClaimedSite = -1854,
                NotShared = -1900,
                AlreadyDeleted = -1901,
                AlreadyLoaded = -1902,
                Globbed = -1903,
                /// <summary>
                /// LicenseAlreadyDeactivated (-1951) and LicenseKeyAlreadyDeactivated (-853) are
                /// separate values, so code handling one must list the other too.
                /// </summary>
                InvalidLicense = -1950,
                LicenseAlreadyDeactivated = -1951,
                LicenseExpired = -1952,
                LicenseTooOld = -1953,
                UnableToUpdateLicense = -1954,
                LicenseEditionMismatch = -1955,
                /// <summary>
                /// The site map's own codes (013): a generic map failure, a building that still
                /// holds devices, an item the map does not show, a floor plan file that other
                /// buildings still name, and a building another user is editing.
                /// </summary>
                ErrorMapComponentBase = -1960,
                ErrorMapComponentDeviceWithinBuilding = -1961,
                ErrorMapComponentItemNotFoundOnMap = -1962,
                DeleteBuildingFmtMultipleBuildingReference = -1963,
                BuildingBeingEditedByOther = -1964,
                /// <summary>
                /// Other names the GUI gives existing codes.
                /// </summary>
                eSendRequestFailure = SendFailed,
                /// <summary>
                /// No alias adds a value: each name in this run equals the code it names, for
                /// example EV_TIMEOUT == Timeout == -9.
                /// </summary>
                eResponseNotValid = InvalidResponse,
                eTeachMarkersExceedMax = TooManyTeachMarkers,
                eTeachMarkersNotEnough = TooFewTeachMarkers,
                ModelDBMaxWatchlistSizeExceeded = WatchListFull,
                TaskCancelled = OperationCancelled,
                /// <summary>
                /// ProtobufParsingError, EV_ISIF_RPC_DESERIALIZE_FAILED, e_Protobuf_Deserialization
                /// and CorruptData all resolve to DecodeFailed (-72).
                /// </summary>
                ProtobufParsingError = DecodeFailed,
                EV_ISIF_RPC_DESERIALIZE_FAILED = DecodeFailed,
                EV_ERROR = Error,
                EV_TIMEOUT = Timeout,
                EV_CONNECTION_FAILED = ConnectionFailed,
                EV_RPC_TIMEOUT = CommunicationTimeout,
                EV_NET_FAIL = CommunicationFailure,
                /// <summary>
                /// GRPC_ERROR is RpcError, -1041.
                /// </summary>
                GRPC_ERROR = RpcError,
                /// <summary>
                /// Codes the GUI itself reports (cluster setup, face watch lists, REST sessions).
                /// </summary>
                DbAlreadyExists = -2000,
                /// <summary>
                /// e_DUP_CLUSTER is an alias of DbAlreadyExists (-2000); the other names in this
                /// group take new values from -2001 to -2006.
                /// </summary>
                e_DUP_CLUSTER = DbAlreadyExists,
                CouldNotConnectToCluster = -2001,
                SelectedFileNotAnImage = -2002,
                ModelDBCouldNotAddFaceToWatchList = -2003,
                RestApiInvalidToken = -2004,
                RestApiSessionExpired = -2005,
                RestApiRequestTimeout = -2006,
                /// <summary>
                /// The LPR channel setup of a program with no server properties to read them from
                /// (the view window's LPR channels, 018).
                /// </summary>
                ARS_PROPERTIES_DISABLED = -2007,
                /// <summary>
                /// Names the view window (018) gives existing codes: success, an invalid response, an
                /// HTTP request the server refused, and the refusal of a user not signed in.
                /// </summary>
                Ok = Success,
                /// <summary>
                /// INVALID_RESPONSE and RESPONSE_ERROR both equal InvalidResponse (-60), so a
                /// received value cannot show which of the two was meant.
                /// </summary>
                INVALID_RESPONSE = InvalidResponse,
                RESPONSE_ERROR = InvalidResponse,
                /// <summary>
                /// Equals AuthenticationFailed (-325), as does k_LicenseAuthenticationError further
                /// down.
                /// </summary>
                SRP_INVALID_USER_NAME_PASSWORD = AuthenticationFailed,
                // The names 029's PTZ panel uses: success, and the server's refusal of a preset it does not hold.
                NONE = Success,
                /// <summary>
                /// -2201 is a new value; no member takes -2200, and the cluster names further down
                /// continue from -2202.
                /// </summary>
                SERVER_CMD_BAD_PRESET = -2201,
                // The user setup's (021) name: a sync from the parent site already running.
                ConcurrentRequest = InProgress,
                // The licensing pages' (021) names for the licence server's answers: success and
                // failure, a message that would not decode, a failed sign-in, and each refusal of
                // a licence file or key (the limit it would pass, the channels a deactivation
                // would leave over, a wrong fingerprint, mixed editions, an older licence).
                k_None = Success,
                k_Fail = Error,
                e_Protobuf_Deserialization = DecodeFailed,
                k_LicenseAuthenticationError = AuthenticationFailed,
                k_BulkLicenseMaxScpChannels = LicenseOverMaxWeaponDetection,
                k_BulkLicenseScpChannelsExceeded = LicenseDeactivationWeaponDetectionChannelsExceeded,
                k_BulkLicenseMaxFaceMatch = LicenseOverMaxFaceMatch,
                k_BulkLicenseFaceMatchChannelsExceeded = LicenseDeactivationFaceMatchChannelsExceeded,
                k_BulkLicenseMaxAnalytics = LicenseOverMaxAnalytics,
                k_BulkLicenseAnalyticsChannelsExceeded = LicenseDeactivationAnalyticsChannelsExceeded,
                /// <summary>
                /// k_BulkLicenseMaxCameras resolves to LicenseDecreaseMaxDevices (-864), the same
                /// value as LicensingDisallowedByCurrentMaxDevices.
                /// </summary>
                k_BulkLicenseMaxCameras = LicenseDecreaseMaxDevices,
                k_BulkLicenseReappliedOldLicense = LicenseCausalityViolation,
                k_BulkLicenseMaxClusters = LicenseDoesNotSupportClustering,
                k_BulkLicenseMaxDevices = LicenseOverMaxDevices,
                k_BulkLicenseMaxRules = LicenseOverMaxRules,
                k_BulkLicenseRulesExceeded = LicenseDeactivationRulesExceeded,
                k_BulkLicensePosChannelsExceeded = LicenseDeactivationPosConnectionsExceeded,
                k_BulkLicenseLprChannelsExceeded = LicenseDeactivationLprChannelsExceeded,
                k_BulkLicenseCameraChannelsExceeded = LicenseDeactivationCameraConnectionsExceeded,
                k_BulkLicensePartialDeactivation = LicensePartialDeactivationNotAllowed,
                /// <summary>
                /// These two are the k_BulkLicense names outside the -850 band: InvalidLicense is
                /// -1950 and LicenseServerClassConflict is -1037.
                /// </summary>
                k_BulkLicenseInvalidFile = InvalidLicense,
                k_BulkLicenseMixedLicenseClass = LicenseServerClassConflict,
                k_BulkLicenseSiteFingerprintError = LicenseKeyWrongSiteIdFingerprint,
                k_BulkLicenseBoundFingerprintError = LicenseKeyInvalidServerBoundFingerprint,
                /// <summary>
                /// Each LicensingDisallowedBy name shares its value with a k_BulkLicense name, for
                /// example LicensingDisallowedByMaxRules and k_BulkLicenseMaxRules are both -860.
                /// </summary>
                LicensingDisallowedByMaxRules = LicenseOverMaxRules,
                LicensingDisallowedByMaxDevices = LicenseOverMaxDevices,
                LicensingDisallowedByMaxAnalytics = LicenseOverMaxAnalytics,
                LicensingDisallowedByMaxFaceMatch = LicenseOverMaxFaceMatch,
                LicensingDisallowedByMaxWeaponDetection = LicenseOverMaxWeaponDetection,
                LicensingDisallowedByClusterNotes = LicenseDoesNotSupportClustering,
                LicensingDisallowedByCurrentMaxDevices = LicenseDecreaseMaxDevices,
                // The access control connection page's (021): the server's certificate is not
                // trusted yet.
                CM_ERR_ACCESS_CONTROL_SERVER_CERT_UNTRUSTED = CertValidationFailed,
                // The cluster management pages' (021) names for the cluster manager's answers; a
                // nonce that was never set or does not match, and a service not available, have no
                // counterpart here (free values).
                DatabaseInUse = NotPossible,
                IllegalOperation = NotAllowed,
                VersionMismatch = Incompatible,
                CatalogEntityRemoved = Removed,
                IllegalConfiguration = InvalidConfiguration,
                ServerUnavailable = NotReadyUnavailableServers,
                ConflictingDomains = ConflictingLdapDomains,
                NoRoute = NoRouteToDestination,
                /// <summary>
                /// HostNotFound is DestinationUnreachable (-337), not NotFound (-25), so a test
                /// against NotFound does not match it.
                /// </summary>
                HostNotFound = DestinationUnreachable,
                ServerRequirementsUnsatisfied = RequirementsUnsatisfied,
                /// <summary>
                /// The three new cluster values are -2202 to -2204.
                /// </summary>
                MismatchedNonceOrId = -2202,
                NonceValueNotSet = -2203,
                NotAvailable = -2204,
                // The names 034's uploaded-image search reports: the file could not be read as an
                // image, the server's detection and session refusals, and a kind it cannot extract.
                AriaSearchImageLoadFailed = SelectedFileNotAnImage,
                AriaSearchImageInvalidDetections = InvalidDetections,
                AriaSearchImageInvalidSession = InvalidSession,
                AriaSearchImageNoDetections = NoDetections,
                AriaSearchImageMultipleDetections = MultipleDetections,
                VisionGenericExtractionNotSupported = NotSupported,
                // The cloud page's (021) answer that the site is not claimed: a value of its own.
                OsopCloudUnclaimed = -2205,
                // The face watch-list setup's (021) upload errors.
                Cancelled = OperationCancelled,
                CorruptData = DecodeFailed,
                /// <summary>
                /// Equals CommunicationFailure (-603), the same value as EV_NET_FAIL.
                /// </summary>
                MatcherMatcherCommunicationFailed = CommunicationFailure
            };

    /// <summary>
    /// Receives one Error value; a handler that compares against Success also matches OK, None, Ok,
    /// NONE, k_None and every other name for 0.
    /// </summary>
    public delegate void ErrorHandler(Error error);
    
    /// <summary>
    /// Ordered by rising seriousness, with Unknown at 0 below Debug, so "at least Warning" is a
    /// numeric comparison. Information and Message are the names the GUI gives Info; the P_ names
    /// are the ones the audit's severity filter gives the three levels it offers.
    /// </summary>
    public enum Severity
    {
        Unknown = 0,
        Debug = 1,
        Info = 2,
        /// <summary>
        /// Information, Message and P_INFO all equal 2.
        /// </summary>
        Information = Info,
        Message = Info,
        P_INFO = Info,
        /// <summary>
        /// P_WARNING and P_ERROR refer to Warning and Error before those are declared, which C#
        /// allows inside an enum; they resolve to 3 and 4.
        /// </summary>
        P_WARNING = Warning,
        P_ERROR = Error,
        Warning = 3,
        Error = 4,
        Fatal = 5,
        /// <summary>
        /// Critical equals Fatal (5), the highest value, so a check of level &gt;= Severity.Error
        /// admits Error, Fatal and Critical.
        /// </summary>
        Critical = Fatal
    };

    /// <summary>
    /// A flags enum with None = 0, Unsecure = 1 and Secure = 2, so a value of 3 means both bits are
    /// set. HasFlag(Secure) is true for 2 and 3. HasFlag(None) is true for every value, because
    /// None has no bits.
    /// </summary>
    [System.Flags]
    public enum SecureConnectionTypes
    {
        None = 0,
        Unsecure = 1 << 0,
        Secure = 1 << 1,
        // The device connection page's (021) name: the connection is always secure.
        Always = Secure,
        // The device replacement dialog's (021) names.
        NEITHER = None,
        SECURE = Secure,
        UNSECURE = Unsecure
    };
}
