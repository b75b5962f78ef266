/*
 * Translates capability flag sets between managed enums and native sets, and defines the read-only
 * records the client keeps about servers, cloud status, web links, maps, data stores, alarms,
 * cameras and links. Most converter pairs work the same way: one overload clears a caller-owned
 * native set and writes the managed bits into it, and the other reads the native bits back into
 * the enum. The storage caps are the exception and go flag by flag. The info types expose getters
 * over private fields. Their constructors that take a native pointer do not read it, so only the
 * collections those constructors create are non-null. Link is a protobuf contract, and LinkKey
 * gives keys an order by link type first and id second.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EagleCs;
using Eagle;
using EagleClr;
using Hardware;
using ProtoBuf;
using DateTime = System.DateTime;
using Uuid = EagleClr.Uuid;

namespace GuiClr.App
{
    /// <summary>
    /// Static helper. Each capability family has a pair of Convert overloads: one writes a managed
    /// flag value into a native set and returns that same pointer, the other reads a native set
    /// back into the managed enum. The managed value crosses as a uint, so the managed and native
    /// bit positions must agree for a round trip to return the same flags.
    /// </summary>
    public class ServerInfoConverter
    {
        /// <summary>
        /// The clear helper runs before the set helper, so the native set is written from a cleared
        /// state. Returning the argument pointer lets a call sit inside the expression that
        /// consumes the set.
        /// </summary>
        public static unsafe Eagle.NativeExternalAnalyticsCaps* Convert(Eagle.NativeExternalAnalyticsCaps* a, ExternalAnalyticsCaps externalAnalyticsCaps)
        {
            AxEnum.Cpp_Clear_AxAC_t(a);
            AxEnum.Cpp_AxAC_t_Set(a, (uint)externalAnalyticsCaps);
            return a;
        }

        /// <summary>
        /// Reads the native set as one integer and casts it straight to the enum. C# enum casts do
        /// not validate, so bits with no named member pass through unchanged.
        /// </summary>
        public static unsafe ExternalAnalyticsCaps Convert(Eagle.NativeExternalAnalyticsCaps* externalAnalyticsCaps)
        {
            return (ExternalAnalyticsCaps)AxEnum.Cpp_AxAC_TGet(externalAnalyticsCaps);
        }

        /// <summary>
        /// Same clear-then-set order as the other writers. The whole flag word is handed over as
        /// one uint in a single call.
        /// </summary>
        public static unsafe Eagle.NativeFaceWatchListMatchingQualityCaps* Convert(Eagle.NativeFaceWatchListMatchingQualityCaps* a, FaceWatchListMatchingQualityCaps faceWatchListCaps)
        {
            AxEnum.Cpp_Clear_AxFWLMQ_t(a);
            AxEnum.Cpp_AxFWLMQ_t_Set(a, (uint)faceWatchListCaps);
            return a;
        }

        /// <summary>
        /// Reverse of the overload above: one getter call, one cast, with no per-flag checks.
        /// </summary>
        public static unsafe FaceWatchListMatchingQualityCaps Convert(Eagle.NativeFaceWatchListMatchingQualityCaps* faceWatchListMatchingQualityCaps)
        {
            return (FaceWatchListMatchingQualityCaps)AxEnum.Cpp_AxFWLMQ_TGet(faceWatchListMatchingQualityCaps);
        }

        public static unsafe Eagle.NativeFaceWatchListCaps* Convert(Eagle.NativeFaceWatchListCaps* a, FaceWatchListCaps faceWatchListCaps)
        {
            AxEnum.Cpp_Clear_AxFWLC_t(a);
            AxEnum.Cpp_AxFWLC_t_Set(a, (uint)faceWatchListCaps);
            return a;
        }

        public static unsafe FaceWatchListCaps Convert(Eagle.NativeFaceWatchListCaps* faceWatchListCaps)
        {
            return (FaceWatchListCaps)(AxEnum.Cpp_AxFWLC_TGet(faceWatchListCaps));
        }

        /// <summary>
        /// The value of the parameter is cast to uint and passed whole, exactly as in the other
        /// single-word writers.
        /// </summary>
        public static unsafe Eagle.NativeDeviceCommandCaps* Convert(Eagle.NativeDeviceCommandCaps* a, DeviceCommandCaps archdeviceCommandCapsiveCaps)
        {
            AxEnum.Cpp_Clear_AxDOC_t(a);
            AxEnum.Cpp_AxDOC_t_Set(a, (uint)archdeviceCommandCapsiveCaps);
            return a;
        }

        public static unsafe DeviceCommandCaps Convert(Eagle.NativeDeviceCommandCaps *deviceCommandCaps)
        {
            return (DeviceCommandCaps) AxEnum.Cpp_AxDOC_TGet(deviceCommandCaps);
        }

        public static unsafe Eagle.NativeMetadataRetentionCaps* Convert(Eagle.NativeMetadataRetentionCaps* a, MetadataRetentionCaps caps)
        {
            AxEnum.Cpp_Clear_AxMRC_t(a);
            AxEnum.Cpp_AxMRC_t_Set(a, (uint)caps);
            return a;
        }

        public static unsafe MetadataRetentionCaps Convert(Eagle.NativeMetadataRetentionCaps* caps)
        {
            return (MetadataRetentionCaps)(AxEnum.Cpp_AxMRC_TGet(caps));
        }

        public static unsafe Eagle.NativeArchiveCaps* Convert(Eagle.NativeArchiveCaps* a, ArchiveCaps archiveCaps)
        {
            AxEnum.Cpp_Clear_AxAPC_t(a);
            AxEnum.Cpp_AxAPC_t_Set(a, (uint)archiveCaps);
            return a;
        }

        public static unsafe ArchiveCaps Convert(Eagle.NativeArchiveCaps* archiveCaps)
        {
            return (ArchiveCaps)(AxEnum.Cpp_AxAPC_TGet(archiveCaps));
        }
        
        public static unsafe Eagle.NativeAccessControlDoorFilterCaps* Convert(Eagle.NativeAccessControlDoorFilterCaps* a, AccessControlDoorFilterCaps accessControlDoorFilterCaps)
        {
            AxEnum.Cpp_Clear_AxADFC_t(a);
            AxEnum.Cpp_AxADFC_t_Set(a, (uint)accessControlDoorFilterCaps);
            return a;
        }

        public static unsafe AccessControlDoorFilterCaps Convert(Eagle.NativeAccessControlDoorFilterCaps* accessControlDoorFilterCaps)
        {
            return (AccessControlDoorFilterCaps)(AxEnum.Cpp_AxADFC_TGet(accessControlDoorFilterCaps));
        }

        public static unsafe Eagle.NativeAccessControlCaps* Convert(Eagle.NativeAccessControlCaps* a, AccessControlCaps accessControlCaps)
        {
            AxEnum.Cpp_Clear_AxADC_t(a);
            AxEnum.Cpp_AxADC_t_Set(a, (uint)accessControlCaps);
            return a;
        }

        public static unsafe AccessControlCaps Convert(Eagle.NativeAccessControlCaps* accessControlCaps)
        {
            return (AccessControlCaps)(AxEnum.Cpp_AxADC_TGet(accessControlCaps));
        }
        
        public static unsafe Eagle.NativeExternalNotificationCaps* Convert(Eagle.NativeExternalNotificationCaps* a, ExternalNotificationCaps externalNotificationCaps)
        {
            AxEnum.Cpp_Clear_AxEDC_t(a);
            AxEnum.Cpp_AxEDC_t_Set(a, (uint)externalNotificationCaps);
            return a;
        }

        public static unsafe ExternalNotificationCaps Convert(Eagle.NativeExternalNotificationCaps* externalNotificationCaps)
        {
            return (ExternalNotificationCaps)(AxEnum.Cpp_AxEDC_TGet(externalNotificationCaps));
        }

        public static unsafe Eagle.NativeServerInfoRuleCaps* Convert(Eagle.NativeServerInfoRuleCaps* a, ServerInfoRuleCaps ruleCaps)
        {
            AxEnum.Cpp_Clear_AxPFMC_t(a);
            AxEnum.Cpp_AxPFMC_t_Set(a, (uint)ruleCaps);
            return a;
        }

        public static unsafe ServerInfoRuleCaps Convert(Eagle.NativeServerInfoRuleCaps* ruleCaps)
        {
            return (ServerInfoRuleCaps) (AxEnum.Cpp_AxPFMC_TGet(ruleCaps));
        }

        /// <summary>
        /// Unlike the other writers, this one maps each of five managed flags to its own native
        /// member by name, so the two enums need not share bit positions. Bits in storageCaps other
        /// than Jpeg2k, Mjpeg, Mpeg4, H264 and H265 are dropped. Example: Mjpeg | H264 clears the
        /// set and then makes two set calls, MJPEG and H264. An argument of 0 leaves only the clear
        /// call.
        /// </summary>
        public static unsafe Eagle.NativeServerInfoStorageCaps* Convert(Eagle.NativeServerInfoStorageCaps* a, ServerInfoStorageCaps storageCaps)
        {
            // The set is cleared once up front. Each check below can only lead to a set call,
            // never to a removal, so without the clear, members from the set's earlier contents
            // would not be taken away here.
            SetupEnum.Cpp_Clear_DC_t(a);
            if ((storageCaps & ServerInfoStorageCaps.Jpeg2k) != 0)
            {
                SetupEnum.Cpp_DC_t_Set(a, Dev.SetupStorageCap_t.JPEG2K);
            }

            if ((storageCaps & ServerInfoStorageCaps.Mjpeg) != 0)
            {
                SetupEnum.Cpp_DC_t_Set(a, Dev.SetupStorageCap_t.MJPEG);
            }

            if ((storageCaps & ServerInfoStorageCaps.Mpeg4) != 0)
            {
                SetupEnum.Cpp_DC_t_Set(a, Dev.SetupStorageCap_t.MPEG4);
            }

            if ((storageCaps & ServerInfoStorageCaps.H264) != 0)
            {
                SetupEnum.Cpp_DC_t_Set(a, Dev.SetupStorageCap_t.H264);
            }

            if ((storageCaps & ServerInfoStorageCaps.H265) != 0)
            {
                SetupEnum.Cpp_DC_t_Set(a, Dev.SetupStorageCap_t.H265);
            }

            return a;
        }

        /// <summary>
        /// Builds the result from zero by testing each of the five native members in turn and
        /// OR-ing in the matching flag. A native set with none of them yields 0, and other native
        /// members are not reflected. Example: a set holding JPEG2K and H265 gives Jpeg2k | H265.
        /// </summary>
        public static unsafe ServerInfoStorageCaps Convert(Eagle.NativeServerInfoStorageCaps* storageCaps)
        {
            ServerInfoStorageCaps ret = 0;
            bool bSupportJpeg2k = SetupEnum.Cpp_DC_tIsset(storageCaps, Dev.SetupStorageCap_t.JPEG2K);
            if (bSupportJpeg2k)
            {
                ret |= ServerInfoStorageCaps.Jpeg2k;
            }

            bool bSupportMjpeg = SetupEnum.Cpp_DC_tIsset(storageCaps, Dev.SetupStorageCap_t.MJPEG);
            if (bSupportMjpeg)
            {
                ret |= ServerInfoStorageCaps.Mjpeg;
            }

            bool bSupportMpeg4 = SetupEnum.Cpp_DC_tIsset(storageCaps, Dev.SetupStorageCap_t.MPEG4);
            if (bSupportMpeg4)
            {
                ret |= ServerInfoStorageCaps.Mpeg4;
            }

            bool bSupportH264 = SetupEnum.Cpp_DC_tIsset(storageCaps, Dev.SetupStorageCap_t.H264);
            if (bSupportH264)
            {
                ret |= ServerInfoStorageCaps.H264;
            }

            bool bSupportH265 = SetupEnum.Cpp_DC_tIsset(storageCaps, Dev.SetupStorageCap_t.H265);
            if (bSupportH265)
            {
                ret |= ServerInfoStorageCaps.H265;
            }

            return ret;
        }

        /// <summary>
        /// The private constructor keeps the class from being instantiated, so its members are
        /// reached only through the type.
        /// </summary>
        private ServerInfoConverter() { }
    }


    public partial class ServerInfo : ConnectionInfoObject, IServerInfo
    {
        /// <summary>
        /// Built from the native record as its store passes it. The record's layout is not known on
        /// this side, so the fields keep their defaults (collections and the caps start empty).
        /// </summary>
        internal unsafe ServerInfo(NativeLayouts.NativeBlockNinetyTwo* nativeInfo)
        {
            // These seven objects are the only fields assigned. Every other field keeps its
            // default value, so, for example, Name returns null and IsAuthenticated, IsJoining and
            // IsBackupEnabled return false.
            m_caps = new ServerCaps();
            m_analyticRuleDescriptions = new Dictionary<string, SetupAnalyticRuleDescription>();
            m_deviceFirmwareVersions = new Dictionary<uint, EagleCs.Version>();
            m_secureEndpoints = new List<IAppEndpoint>();
            m_deviceApis = new List<ApiInfo>();
            m_helpFileInfos = new List<HelpFileInfo>();
            m_installerInfos = new List<InstallerInfo>();
        }

        public virtual ServerGid Id
        {
            get { return m_serverId; }
        }

        public virtual String Name
        {
            get { return m_name; }
        }

        public virtual bool IsAuthenticated
        {
            get { return m_bIsAuthenticated; }
        }

        public virtual bool IsAutoDiscovered
        {
            get { return m_bIsAutoDiscovered; }
        }

        public virtual bool IsExternal
        {
            get { return m_bIsExternal; }
        }

        /// <summary>
        /// Read through the ServerCaps indexer rather than a stored field, so the answer follows
        /// whatever m_caps holds at the time of the call.
        /// </summary>
        public virtual bool IsEdgeSolutionCamera
        {
            get { return Caps[ServerCap.EdgeSolutionCamera]; }
        }

        public virtual bool NoDeviceConnection
        {
            // True when either the edge-camera cap or the no-device-connection cap is set. An edge
            // solution camera therefore counts as having no device connection even when the second
            // cap is off.
            get { return IsEdgeSolutionCamera || Caps[ServerCap.NoDeviceConnection]; }
        }

        public virtual bool IsStorageless
        {
            get { return Caps[ServerCap.Storageless]; }
        }

        public virtual ServerInfoStorageCaps StorageCaps
        {
            get { return m_storageCaps; }
        }

        public virtual ExternalNotificationCaps ExternalNotificationCaps
        {
            get { return m_externalNotificationCaps; }
        }

        public virtual AccessControlCaps AccessControlCaps
        {
            get { return m_accessControlCaps; }
        }

        public virtual AccessControlDoorFilterCaps AccessControlDoorFilterCaps
        {
            get { return m_accessControlDoorFilterCaps; }
        }

        public virtual ServerInfoRuleCaps RuleCaps
        {
            get { return m_ruleCaps; }
        }

        public virtual SetupAnalyticCaps AnalyticCaps
        {
            get { return m_analyticCaps; }
        }

        public virtual MetadataRetentionCaps MetadataRetentionCaps
        {
            get { return m_metadataRetentionCaps; }
        }

        public virtual AppearanceDataTypeFlags SearchDataFlags
        {
            get { return m_searchDataFlags; }
        }

        public virtual AppearanceDataTypeFlags LiveMatchingDataFlags
        {
            get { return m_liveMatchingDataFlags; }
        }

        public virtual ArchiveCaps ArchiveCaps
        {
            get { return m_archiveCaps; }
        }

        public virtual DeviceCommandCaps DeviceCommandCaps
        {
            get { return m_deviceCommandCaps; }
        }

        public virtual FaceWatchListCaps FaceWatchListCaps
        {
            get { return m_faceWatchListCaps; }
        }

        public virtual FaceWatchListMatchingQualityCaps FaceWatchListMatchingQualityCaps
        {
            get { return m_faceWatchListMatchingQualityCaps; }
        }

        public virtual ExternalAnalyticsCaps ExternalAnalyticsCaps
        {
            get { return m_externalAnalyticsCaps; }
        }

        /// <summary>
        /// Returns the dictionary itself, not a copy, so a caller that adds or removes entries
        /// changes this object's contents for every other reader.
        /// </summary>
        public virtual Dictionary<string, SetupAnalyticRuleDescription> AnalyticRuleDescriptions
        {
            get { return m_analyticRuleDescriptions; }
        }
        
        /// <summary>
        /// Same reference sharing as AnalyticRuleDescriptions: the caller gets the live dictionary
        /// keyed by uint.
        /// </summary>
        public virtual Dictionary<uint, EagleCs.Version> DeviceFirmwareVersions
        {
            get { return m_deviceFirmwareVersions; }
        }

        /// <summary>
        /// The list is exposed as IEnumerable, but it is the same list instance, so a caller
        /// casting it back to List could change what this object holds.
        /// </summary>
        public virtual IEnumerable<IAppEndpoint> SecureEndpoints
        {
            get { return m_secureEndpoints; }
        }

        public virtual EagleCs.Version Version
        {
            get { return m_version; }
        }

        public virtual bool IsBackupEnabled
        {
            get { return m_bIsBackupEnabled; }
        }

        public virtual ServerCompat Compat
        {
            get { return m_compat; }
        }

        public virtual bool IsJoining
        {
            get { return m_bIsJoining; }
        }

        public virtual bool IsUpgrading
        {
            get { return m_bIsUpgrading; }
        }

        public virtual bool IsRecovering
        {
            get { return m_bIsRecovering; }
        }
        
        public virtual bool IsHandlingJoin
        {
            get { return m_bIsHandlingJoin; }
        }

        /// <summary>
        /// Like the other IEnumerable getters here, this hands out the underlying list directly.
        /// </summary>
        public virtual IEnumerable<ApiInfo> DeviceApis
        {
            get { return m_deviceApis; }
        }

        public virtual IEnumerable<HelpFileInfo> HelpFileInfos
        {
            get { return m_helpFileInfos; }
        }

        public virtual IEnumerable<InstallerInfo> InstallerInfos
        {
            get { return m_installerInfos; }
        }

        public virtual ServerCaps Caps
        {
            get { return m_caps; }
        }

        public virtual InstallerType InstallerType
        {
            get { return m_installerType; }
        }

        public virtual string PlatformId
        {
            get { return m_platformId; }
        }

        public virtual EagleCs.Version PlatformVersion
        {
            get { return m_platformVersion; }
        }

        public virtual int ClusterMaxSize
        {
            get { return m_clusterMaxSize; }
        }

        public virtual OsType_t OsType
        {
            get { return m_osType; }
        }

        public virtual GpuArchitecture_t GpuType
        {
            get { return m_gpuType; }
        }

        public virtual int ClusterMaxDeviceCount
        {
            get { return m_clusterMaxDeviceCount; }
        }

        public virtual bool IsRalvibexServerClass
        {
            get { return m_bIsRalvibexServerClass; }
        }

        private ServerInfoStorageCaps m_storageCaps;
        private ServerInfoRuleCaps m_ruleCaps;
        private SetupAnalyticCaps m_analyticCaps;
        private AppearanceDataTypeFlags m_searchDataFlags;
        private AppearanceDataTypeFlags m_liveMatchingDataFlags;
        private ExternalNotificationCaps m_externalNotificationCaps;
        private AccessControlCaps m_accessControlCaps;
        private AccessControlDoorFilterCaps m_accessControlDoorFilterCaps;
        private ArchiveCaps m_archiveCaps;
        private MetadataRetentionCaps m_metadataRetentionCaps;
        private DeviceCommandCaps m_deviceCommandCaps;
        private FaceWatchListCaps m_faceWatchListCaps;
        private FaceWatchListMatchingQualityCaps m_faceWatchListMatchingQualityCaps;
        private ExternalAnalyticsCaps m_externalAnalyticsCaps;
        private Dictionary<string, SetupAnalyticRuleDescription> m_analyticRuleDescriptions;
        private Dictionary<uint, EagleCs.Version> m_deviceFirmwareVersions;
        private List<IAppEndpoint> m_secureEndpoints;

        private EagleCs.Version m_version;
        private ServerCompat m_compat;
        private ServerGid m_serverId;
        private String m_name;
        private bool m_bIsAuthenticated;
        private bool m_bIsAutoDiscovered;
        private bool m_bIsExternal;
        private bool m_bIsBackupEnabled;
        private List<ApiInfo> m_deviceApis;
        private List<HelpFileInfo> m_helpFileInfos;
        private List<InstallerInfo> m_installerInfos;
        private bool m_bIsJoining;
        private bool m_bIsHandlingJoin;
        private bool m_bIsUpgrading;
        private bool m_bIsRecovering;
        private ServerCaps m_caps;
        private InstallerType m_installerType;
        private string m_platformId;
        private EagleCs.Version m_platformVersion;
        private int m_clusterMaxSize;
        private int m_clusterMaxDeviceCount;
        private OsType_t m_osType;
        private GpuArchitecture_t m_gpuType;
        private bool m_bIsRalvibexServerClass;
    }

    /// <summary>
    /// Holds a server's cloud connection state. Its values can only be read from outside. The two
    /// public constructors fill it from arguments, and the native-pointer constructor leaves every
    /// field at its default.
    /// </summary>
    public class CloudInfo : IDisposable
    {

        /// <summary>

        /// Built from the native record as its store passes it. The record's layout is not known on

        /// this side, so the fields keep their defaults (collections start empty).

        /// </summary>

        internal unsafe CloudInfo(NativeLayouts.OpaqueBlock16_093* nativeInfo)

        {

        }

        /// <summary>
        /// The four flags are set to false and then to the arguments, so the object ends with
        /// exactly the values passed. The region and version strings are kept as given, null
        /// included, and no argument is checked.
        /// </summary>
        public CloudInfo(ServerGid Id, CloudStatus status, CloudClaimingMethod method, CloudCapabilities capabilities, bool bIsCloudTalker, bool bReachable, bool bConnected, string region, string wepVersion, DateTime LastConnectedTime, bool bAcsReachable)
        {
            m_bIsCloudTalker = false;
            m_bReachable = false;
            m_bAcsReachable = false;
            m_bConnected = false;
            m_id = Id;
            m_status = status;
            m_claimingMethod = method;
            m_capabilities = capabilities;
            m_bIsCloudTalker = bIsCloudTalker;
            m_bReachable = bReachable;
            m_bConnected = bConnected;
            m_region = region;
            m_wepVersion = wepVersion;
            m_lastConnectionTime = LastConnectedTime;
            m_bAcsReachable = bAcsReachable;
        }

        /// <summary>
        /// Only the id and status are taken. The claiming method and capabilities stay at their
        /// zero enum values, the four flags are false, Region and WepVersion are null, and
        /// LastConnectedTime is default(DateTime), which is DateTime.MinValue.
        /// </summary>
        public CloudInfo(ServerGid Id, CloudStatus status)
        {
            m_bIsCloudTalker = false;
            m_bReachable = false;
            m_bAcsReachable = false;
            m_bConnected = false;
            m_id = Id;
            m_status = status;
        }

        public virtual CloudStatus Status
        {
            get { return m_status; }
        }

        public virtual CloudClaimingMethod ClaimingMethod
        {
            get { return m_claimingMethod; }
        }

        public virtual ServerGid Id
        {
            get { return m_id; }
        }

        public virtual CloudCapabilities Capabilities
        {
            get { return m_capabilities; }
        }

        public virtual bool IsCloudTalker
        {
            get { return m_bIsCloudTalker; }
        }

        public virtual bool IsReachable
        {
            get { return m_bReachable; }
        }

        public virtual bool IsAcsReachable
        {
            get { return m_bAcsReachable; }
        }

        public virtual bool IsConnected
        {
            get { return m_bConnected; }
        }

        public virtual String Region
        {
            get { return m_region; }
        }

        public virtual String WepVersion
        {
            get { return m_wepVersion; }
        }

        public virtual DateTime LastConnectedTime
        {
            get { return m_lastConnectionTime; }
        }

        /// <summary>
        /// With disposing true only the managed helper runs, and with false only the unmanaged
        /// helper runs, so one call never takes both paths. Dispose() always passes true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleaseManagedResources();
            }
            else
            {
                this.ReleaseUnmanagedResources();
            }
        }

        /// <summary>
        /// SuppressFinalize follows the managed release and tells the runtime not to finalize this
        /// object later, so the release is not repeated by finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private CloudStatus m_status;
        private CloudClaimingMethod m_claimingMethod;
        private CloudCapabilities m_capabilities;
        private ServerGid m_id;
        private bool m_bIsCloudTalker;
        private bool m_bReachable;
        private bool m_bAcsReachable;
        private bool m_bConnected;
        private String m_region;
        private String m_wepVersion;
        private DateTime m_lastConnectionTime;

        private void ReleaseManagedResources()
        {
        }

        private void ReleaseUnmanagedResources()
        {
        }
    }

    /// <summary>
    /// Holds a web link's id, name, address, edit permission and zoom level. All are fixed at
    /// construction and only readable afterwards.
    /// </summary>
    public class WebLinkInfo
    {

        /// <summary>

        /// Built from the native record as its store passes it. The record's layout is not known on

        /// this side, so the fields keep their defaults (collections start empty).

        /// </summary>

        internal unsafe WebLinkInfo(NativeLayouts.NativeBlockNinetySix* nativeInfo)

        {

        }

        /// <summary>
        /// Values are stored as given with no checks, so a null name or URL, or any zoom value
        /// including zero or negative, passes straight through to the getters.
        /// </summary>
        public WebLinkInfo(WebLinkGid pId, String pName, String pURL, bool bCanEditUrl, float zoomLevel)
        {
            m_pUrl = pURL;
            m_bCanEditUrl = bCanEditUrl;
            m_zoomLevel = zoomLevel;
            m_pWebLinkId = pId;
            m_pName = pName;
        }

        public WebLinkGid Id
        {
            get { return m_pWebLinkId; }
        }

        public String Name
        {
            get { return m_pName; }
        }

        /// <summary>
        /// Reports the permission that was passed to the constructor as bCanEditUrl.
        /// </summary>
        public bool CanEdit
        {
            get { return m_bCanEditUrl; }
        }

        public String URL
        {
            get { return m_pUrl; }
        }

        public float ZoomLevel
        {
            get { return m_zoomLevel; }
        }

        private String m_pUrl;
        private bool m_bCanEditUrl;
        private float m_zoomLevel;
        private WebLinkGid m_pWebLinkId;
        private String m_pName;
    }

    /// <summary>
    /// Four public double fields with no constructor or checks, so a new instance holds all zeros
    /// and any holder of a reference can change them.
    /// </summary>
    public class FovInfo
    {
        public double Distance;
        public double Width;
        public double Height;
        public double Rotation;
    }

    public class EntityInfoCameraConverter
    {
        /// <summary>
        /// Writes the camera caps as one uint without first calling a clear helper, unlike the
        /// writers in ServerInfoConverter, so whatever the native set held before is not reset by
        /// this method.
        /// </summary>
        public static unsafe Eagle.NativeCameraCaps* Convert(Eagle.NativeCameraCaps* a, CameraCaps cameraCaps)
        {
            DeviceEnum.Cpp_CC_t_Set(a, (uint)cameraCaps);
            return a;
        }

        /// <summary>
        /// Reads the native camera set as one integer and casts it to CameraCaps. Unnamed bits
        /// survive the cast.
        /// </summary>
        public static unsafe CameraCaps Convert(Eagle.NativeCameraCaps* cameraCaps)
        {
            return (CameraCaps)(DeviceEnum.Cpp_CC_TGet(cameraCaps));
        }

        private EntityInfoCameraConverter() { }
    }

    public partial class EntityInfoCamera : EntityInfo, IEntityInfoCamera
    {
        /// <summary>
        /// A camera part from its general entity fields; the camera-only fields keep their
        /// defaults (no capabilities, no setup info) until a reader of the native record fills them.
        /// </summary>
        public EntityInfoCamera(DeviceGid pId, string pName, string pDescription, string pLocation,
                                bool isEnabled, int? index)
            : base(pId, pName, pDescription, pLocation, EntityInfoType.camera, isEnabled, index)
        {
        }

        public virtual bool HasRecordedData
        {
            get { return m_bHasRecordedData; }
        }

        public virtual CameraCaps Capabilities
        {
            get { return m_cameraCaps; }
        }

        public virtual int DefaultWidth
        {
            get { return m_defaultWidth; }
        }

        public virtual int DefaultHeight
        {
            get { return m_defaultHeight; }
        }

        public virtual uint LogicalId
        {
            get { return m_logicalId; }
        }

        public virtual ImageEncodingType ImageEncoding
        {
            get { return m_imageEncoding; }
        }

        /// <summary>
        /// Nullable and never assigned in this class body, so callers must check HasValue before
        /// reading the value.
        /// </summary>
        public virtual SetupMotionCaps? MotionCaps
        {
            get { return m_pMotionSetupCaps; }
        }

        public virtual AppearanceDataTypeFlags? SearchDataFlags
        {
            get { return m_pSearchDataFlags; }
        }

        public virtual AppearanceDataTypeFlags? LiveMatchingDataFlags
        {
            get { return m_pLiveMatchingFlags; }
        }

        public virtual SetupAnalyticCaps? AnalyticCaps
        {
            get { return m_pAnalyticCaps; }
        }

        /// <summary>
        /// A reference that stays null until assigned; callers should check for null before using
        /// it.
        /// </summary>
        public virtual ISetupInfo SetupInfo
        {
            get { return m_pSetupInfo; }
        }

        public virtual LensType LensType
        {
            get { return m_lensType; }
        }

        public virtual bool DewarpingEnable
        {
            get { return m_bDewarpingEnable; }
        }

        public virtual DewarpSettings DewarpSettings
        {
            get { return m_dewarpSettings; }
        }

        public virtual FovInfo FovInfo
        {
            // Returns the stored FovInfo reference itself. Because FovInfo has public fields, a
            // caller changing it changes what this camera reports.
            get { return m_fovInfo; }
        }     

        private bool m_bHasRecordedData;
        private int m_defaultWidth;
        private int m_defaultHeight;
        private uint m_logicalId;
        private CameraCaps m_cameraCaps;
        private AppearanceDataTypeFlags? m_pSearchDataFlags;
        private AppearanceDataTypeFlags? m_pLiveMatchingFlags;
        private ImageEncodingType m_imageEncoding;
        private SetupMotionCaps? m_pMotionSetupCaps;
        private SetupAnalyticCaps? m_pAnalyticCaps;
        private ISetupInfo m_pSetupInfo;
        private LensType m_lensType;
        private bool m_bDewarpingEnable;
        private DewarpSettings m_dewarpSettings;
        private FovInfo m_fovInfo;
    }

    public partial class MapInfo
    {

        /// <summary>

        /// Built from the native record as its store passes it. The record's layout is not known on

        /// this side, so the fields keep their defaults (collections start empty).

        /// </summary>

        internal unsafe MapInfo(NativeLayouts.NativeBlockNine* nativeInfo)

        {

            // A HashSet collapses duplicate child ids into one entry. The field is readonly, so
            // the set reference cannot be replaced, but its contents can still change.
            m_children = new HashSet<Gid>();

        }

        public MapGid Id
        {
            get { return m_id; }
        }

        public String Name
        {
            get { return m_name; }
        }

        /// <summary>
        /// Returns the set itself through IEnumerable. HashSet iteration order is not defined, so
        /// callers should not rely on the order of children.
        /// </summary>
        public IEnumerable<Gid> Children
        {
            get { return m_children; }
        }

        private MapGid m_id;
        private String m_name;
        private readonly HashSet<Gid> m_children;
    }

    public partial class DataStoreInfo : IDisposable
    {

        /// <summary>

        /// Built from the native record as its store passes it. The record's layout is not known on

        /// this side, so the fields keep their defaults (collections start empty).

        /// </summary>

        internal unsafe DataStoreInfo(NativeLayouts.NativeBlockEightyNine* nativeInfo)

        {

        }

        public DataStoreGid Id
        {
            get { return m_id; }
        }

        public String Path
        {
            get { return m_path; }
        }

        /// <summary>
        /// Only the disposing path does anything; a call with false returns without releasing
        /// anything.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleaseManagedResources();
            }
        }

        /// <summary>
        /// Passes true and then suppresses finalization, the same pattern as CloudInfo.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        private  DataStoreGid m_id;
         private  string m_path;

         private void ReleaseManagedResources()
         {
             
         }

    };

    public partial class AlarmInfo : IAlarmInfo, IDisposable
    {
        /// <summary>
        /// The native validity check runs before construction, so an invalid record yields null
        /// instead of an object, and callers must check for null. Because the constructor is
        /// private, this factory is the only way to build an AlarmInfo from outside the class.
        /// </summary>
        public static unsafe AlarmInfo Create(NativeLayouts.OpaqueBlock16_089* pAlarm)
        {
            if (!AlarmEnum.Cpp_IsValid(pAlarm))
            {
                return null;
            }
            return new AlarmInfo(pAlarm);
        }

        /// <summary>
        /// Built from the native alarm record as the store passes it. The record's layout is not
        /// known on this side, so the fields keep their defaults and the lists start empty.
        /// </summary>
        private unsafe AlarmInfo(NativeLayouts.OpaqueBlock16_089* pAlarm)
        {
            // The four lists are the only fields assigned. Name, the user fields, the times and
            // Event keep their defaults.
            m_associatedCameras = new List<DeviceGid>();
            m_digitalOutputsToTrigger = new List<DeviceGid>();
            m_associatedClients = new List<Uuid>();
            m_activationTimes = new List<DateTime>();
        }

        public virtual AlarmGid Id
        {
            get { return m_alarmGid; }
        }

        public virtual AlarmState State
        {
            get { return m_state; }
        }

        public virtual string Name
        {
            get { return m_name; }
        }

        public virtual string LastUserName
        {
            get { return m_lastUserName; }
        }

        public virtual UserGid LastUserId
        {
            get { return m_lastUserId; }
        }

        public virtual DateTime TimeOfLastStateChange
        {
            get { return m_timeOfLastStateChange; }
        }

        public virtual AlarmType AlarmType
        {
            get { return m_alarmType; }
        }

        public virtual byte Priority
        {
            get { return m_alarmPriority; }
        }

        public virtual bool NoteRequired
        {
            get { return m_bNoteRequired; }
        }

        /// <summary>
        /// Hands out the underlying list, so the caller sees later changes to it and, by casting,
        /// could make its own.
        /// </summary>
        public virtual IEnumerable<DeviceGid> AssociatedCameras
        {
            get { return m_associatedCameras; }
        }

        public virtual IEnumerable<DeviceGid> DigitalOutputsToTrigger
        {
            get { return m_digitalOutputsToTrigger; }
        }

        public virtual IEnumerable<Uuid> AssociatedClients
        {
            get { return m_associatedClients; }
        }

        public virtual IEnumerable<DateTime> ActivationTimes
        {
            get { return m_activationTimes; }
        }

        public virtual bool ViewOnActivate
        {
            get { return m_bViewOnActivate; }
        }

        public virtual IEvent Event
        {
            get { return m_event; }
        }

        /// <summary>
        /// Returns the alarm name, which is null when no name has been assigned, so code that
        /// formats the result should expect null.
        /// </summary>
        public override string ToString()
        {
            return m_name;
        }
        
        /// <summary>
        /// Same split as CloudInfo: true releases managed resources and false releases unmanaged
        /// ones, never both in one call.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleaseManagedResources();
            }
            else
            {
                this.ReleaseUnmanagedResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        private  AlarmGid m_alarmGid;
         private  AlarmState m_state;
         private  string m_name;
         private  DateTime m_timeOfLastStateChange;
         private  string m_lastUserName;
         private  UserGid m_lastUserId;
         private  AlarmType m_alarmType;
         private  byte m_alarmPriority;
         private  bool m_bNoteRequired;
         private  bool m_bViewOnActivate;
         private  List<DeviceGid> m_associatedCameras;
         private  List<DeviceGid> m_digitalOutputsToTrigger;
         private  List<Uuid> m_associatedClients;
         private  List<DateTime> m_activationTimes;
         private  IEvent m_event;

        private void ReleaseManagedResources()
        {
        }

        private void ReleaseUnmanagedResources()
        {
        }
    };

    /// <summary>
    /// With SkipConstructor = true, protobuf-net creates instances without running any constructor.
    /// On deserialization the fields are therefore filled only through the private setters of the
    /// tagged properties.
    /// </summary>
    [ProtoBuf.ProtoContract(SkipConstructor = true)]
    public class Link
    {
        private LinkGid m_id;
        private Gid m_source;
        private Gid m_target;
        private LinkType m_type;

		/// <summary>
		/// The tags, not the declaration order, define the wire format: Id 1, Source 2, Target 3,
		/// Type 4. Changing a number would make previously serialized data land in the wrong member
		/// or be ignored.
		/// </summary>
		[ProtoMember(1)]
        public LinkGid Id
        {
            get
            {
                return this.m_id;
            }

            // The private setter exists for the serializer to write through; outside code can only
            // read the value.
            private set
            {
                this.m_id = value;
            }
        }

		[ProtoMember(4)]
        public LinkType Type
        {
            get
            {
                return this.m_type;
            }

            private set
            {
                this.m_type = value;
            }
        }

		[ProtoMember(2)]
        public Gid Source
        {
            get
            {
                return this.m_source;
            }

            private set
            {
                this.m_source = value;
            }
        }

		[ProtoMember(3)]
        public Gid Target
        {
            get
            {
                return this.m_target;
            }

            private set
            {
                this.m_target = value;
            }
        }

        /// <summary>
        /// Used when code builds a link directly; it stores all four values unchecked, null Gid
        /// references included.
        /// </summary>
        public Link(LinkGid id, Gid source, Gid target, LinkType type)
        {
            this.m_id = id;
            this.m_source = source;
            this.m_target = target;
            this.m_type = type;
        }


    }


    /// <summary>
    /// A key made from an id and a link type. Equality, hashing and ordering all derive from those
    /// two values, so the key can serve in both hashed and sorted collections.
    /// </summary>
    public class LinkKey : IComparable<LinkKey>
    {
        /// <summary>
        /// These fields are public and writable. Changing one while the key sits in a dictionary or
        /// sorted set changes its hash or position, and the entry may no longer be found.
        /// </summary>
        public Gid m_gid;
        public LinkType m_type;

        public LinkKey(Gid gid, LinkType type)
        {
            m_gid = gid;
            m_type = type;
        }

        public Gid Gid
        {
            get { return m_gid; }
        }

        public LinkType Type
        {
            get { return m_type; }
        }

        /// <summary>
        /// Adds the id's hash to the numeric type. Overflow wraps in C#'s default unchecked context
        /// instead of throwing. Different keys can share a sum, and Equals then tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return Gid.GetHashCode() + (int)Type;
        }

        /// <summary>
        /// IsInstanceOfType returns false for null and for unrelated types, so those are unequal. A
        /// subclass instance passes the test and is compared through CompareTo.
        /// </summary>
        public override bool Equals(object other)
        {
            if (typeof(LinkKey).IsInstanceOfType(other) == false)
            {
                return false;
            }
            return CompareTo((LinkKey)other) == 0;
        }

        /// <summary>
        /// Orders by type first and only then by id. Example: type 1 against type 2 keeps ret at
        /// -1, and type 3 against type 2 flips it to 1. Equal types fall through to Gid.CompareTo.
        /// Passing null throws NullReferenceException when other.Type is read.
        /// </summary>
        public virtual int CompareTo(LinkKey other)
        {
            if (Type != other.Type)
            {
                int ret = -1;
                // The types are known to differ at this point, so >= acts as a strict greater-than
                // and equal types never reach this branch.
                if (Type >= other.Type)
                {
                    ret = -ret;
                }
                return ret;
            }
            return Gid.CompareTo(other.Gid);
        }
    }

    /// <summary>
    /// Maps access-control entity kinds between the client enum and the CmnSys enum for four kinds:
    /// door, panel, subpanel and input.
    /// </summary>
    public class AccessControlEntityStatusConverter
    {
        public static CmnSys.AccessControl.EntityType_t Convert(AccessControlEntityStatusType entityType)
        {
            switch (entityType)
            {
                case (AccessControlEntityStatusType.door):
                    return CmnSys.AccessControl.EntityType_t.Door;
                case (AccessControlEntityStatusType.panel):
                    return CmnSys.AccessControl.EntityType_t.Panel;
                case (AccessControlEntityStatusType.subPanel):
                    return CmnSys.AccessControl.EntityType_t.Subpanel;
                case (AccessControlEntityStatusType.input):
                    return CmnSys.AccessControl.EntityType_t.Input;
            }
            // A value outside the four cases returns the target enum's zero value instead of
            // throwing, so an unmapped kind comes back as whichever member, if any, has value 0.
            return 0;
        }

        public static AccessControlEntityStatusType Convert(CmnSys.AccessControl.EntityType_t entityType)
        {
            switch (entityType)
            {
                case (CmnSys.AccessControl.EntityType_t.Door):
                    return AccessControlEntityStatusType.door;
                case (CmnSys.AccessControl.EntityType_t.Panel):
                    return AccessControlEntityStatusType.panel;
                case (CmnSys.AccessControl.EntityType_t.Subpanel):
                    return AccessControlEntityStatusType.subPanel;
                case (CmnSys.AccessControl.EntityType_t.Input):
                    return AccessControlEntityStatusType.input;
            }
            // Same fallback in this direction: an unmatched native kind becomes the client enum's
            // zero value.
            return 0;
        }

        /// <summary>
        /// The private constructor keeps this static converter from being instantiated.
        /// </summary>
        private AccessControlEntityStatusConverter() { }
    }
}
