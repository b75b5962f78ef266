// Opaque native types that 023 code only points at (or takes the size of). The native
// engine behind them is not here (see stubs/Engine), so nothing reads their bytes. Where the
// name gives the size it is used; the others get 8 bytes.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct AccessChangeSlot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct AccessHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ActivePanelTrackerNativeImpl { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
public struct Blob16Long02 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
public struct Blob16Long11 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ClientSettings_t { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ClusterMgmtGidsNativeHandler { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ClusterMgmtNativeHandler { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct CompositeBlock01 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct CompositeBlock02 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct CompositeBlock03 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct CompositeBlock04 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct CompositeBlock05 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct CompositeBlock06 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ContainerBlock11 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct DeviceCmdNativeHandler { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct DeviceCmdResultRoot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct DeviceMgmtNativeHandler { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct DoubleHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct EventHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct FocusAttentionHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ForceLogoutCbSlot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ForceLogoutHandleSlot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ForceLogoutResult_t { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct HWND__ { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct InfoReadyHandleSlot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct InteropSiteViewHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct InteropSiteViewIdHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct InteropViewRequestResultRoot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct KawHandle { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct KayHandle { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct KbbHandle { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct KbdHandle { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct KbgHandle { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct KbhHandle { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct KblHandle { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
public struct Layout16Bytes103 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
public struct Layout16Bytes78 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
public struct Layout16Bytes80 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
public struct Layout16Bytes94 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct Layout24Record05 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct Layout8Bytes66 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct Layout8Bytes67 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct Layout8Bytes69 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct LicenseHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct LinkInterop { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct LoginCbSlot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct LoginHandleSlot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlock120Size8 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlock121Size8 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlock122Size8 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlock64_11 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlock64_12 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlock64_13 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlock64_14 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlock64_15 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlock64_16 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlock64_21 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlock64_22 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlock64_53 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlock64_80 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlockNinetyThree { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlockThirtyEight { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlockTwentyFive { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeResponseHandler { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NotificationRoot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpaqueBlock021 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpaqueBlock022 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpaqueBlock023 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpaqueBlock024 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpaqueBlock025 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpaqueBlock026 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpaqueBlock031 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpaqueBlock032 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpaqueBlock060 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpaqueBlock061 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpaqueBlock062 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpaqueBlock063 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpaqueBlock090 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
public struct OpaqueBlock16_053 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
public struct OpaqueBlock16_063 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
public struct OpaqueBlock16_081 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
public struct OpaqueBlock16_120 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
public struct OpaqueBlock24_21 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
public struct OpaqueBlock24_47 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpenLiveHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpenSavedViewHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct Pair16Block01 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct Pair16Block02 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ParentAssignment { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ParentRemoval { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct PlaySoundHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RankViewChangedHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RankViewClosedHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RankViewRequestHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ReauthCbSlot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ReauthHandleSlot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ReauthResult_t { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RefClassRoot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RefCountBlock01 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RefCountBlock02 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RefCountBlock03 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RefCountBlock04 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RefCountBlock05 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RefCountBlock06 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RefCountBlock07 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RefCountBlock08 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RefCountBlock09 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RefCountBlock10 { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RequestHandlerRoot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ResponseHandlerRoot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SelectionManagerNativeImpl { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SendTestMessageResponseRoot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SessionUpdateSlot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SourceAddress { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SysTimeHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SysTimeSysTimeHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SysTimeTypeHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct UserManagerNativeImpl { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct UuidBoolMap_t { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct VideoIntercomHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ViewOpenResultRoot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ViewRevertResultRoot { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct VoidHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ajg { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct dhn { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct dhr { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct dhu { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct dhv { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct dhw { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct eck { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ecl { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ecm { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ecn { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct eco { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ecq { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ecr { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ey { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fvy { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fvz { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fwa { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fwc { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fwd { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fwf { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fwg { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fwi { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fwj { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fwk { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fwl { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fwm { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fwn { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fwo { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fwp { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct fwq { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct gdk { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct jq { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct jr { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct jy { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct jz { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct mh { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct server_status_t { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct string_t { }

namespace CmnClient
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ClientInstance { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct LoginResult_t { }
}

namespace CmnClient.ClientUpgrade
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ClientUpgradeEvent_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ClientUpgradeResult_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ClusterResult_t { }
}

namespace CmnClient.Cloud
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RpcClient { }
}

namespace CmnClient.DeviceMgmt.Service
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct DevCmdResult_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct DmResult_t { }
}


namespace CmnClient.Models
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ModelManagerInf { }
}

namespace CmnSys
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct AccessControlGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct AlarmGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct BackupGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct BookmarkGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct ClientApplicationGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ClientContext { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct ClusterGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ClusterGidNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct DataCollectionGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct DataFormatGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct DataStoreGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct DeviceGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct FaceGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct GroupGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct IdentityProviderGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct IdentityWatchGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct IdentityWatchListGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct InstallerGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct LicenseGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct LinkGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Link_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct LocalizedString { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct LockGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct LoginSessionGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct LprChannelGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct LprWatchListGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct MapBuildingGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct MapGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct MapLevelGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeRect { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeServerName { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct NotificationGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct QueryGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct RecordingScheduleTemplateGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct RuleGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct SavedViewGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct ServerGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct SharedViewGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct SharedViewSessionGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct SiteGroupGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct SiteViewGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SiteViewGidNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct TeachMarkerGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct TextSourceGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct UserGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct WatchGroupGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct WatchItemGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct WebLinkGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public partial struct WebhookGidInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ur { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct uw { }
}

namespace CmnSys.Alarms
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct AlarmClientInfo_t { }
}

namespace CmnSys.Analytics
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Label_t { }
}

namespace CmnSys.Directory
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Path { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ViewOpenParams { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ViewRequestParams { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ViewRequestResultInterop { }
}

namespace CmnSys.Jobs
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct JobCfg_t { }
}

namespace CmnSys.Nodes
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct AddServerNodeResult_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Endpoint { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ForgetClusterResult_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ReachableNode_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SaveSharedPeerInfoResult_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct UnreachableNode_t { }
}

namespace CmnSys.Rpc
{
    // The RPC results are 248-byte blocks and the added-server-node result 24 bytes (the sizes
    // Module1 frees them with).
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 248)]
    public struct AddSiteViewItemResultData { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct CloudAnonymousClaimRequest { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct CloudAnonymousClaimStatusUpdate { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct CloudClaimResult { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct CloudUnclaimRequest { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct GetGroupsNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct GetIdentityPhotoNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct GetUsersByQueryNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct GrantDoorAccessNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 248)]
    public struct InstallerRemoval { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 248)]
    public struct SiteViewItemRemoval { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SubscribeDoorEventsNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 248)]
    public struct TriggerMacroRpcResult_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct UnsubscribeDoorEventsNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct UpdateConnectionNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 248)]
    public struct UpgradeResult_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ccl { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 248)]
    public struct fpw { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 248)]
    public struct fpy { }
}

namespace CmnSys.Rules
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RuleActionResult { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RuleActionsInterface { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RuleClientActionsInterface { }
}

namespace CmnSys.SavedViews
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PanelRoi_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct TransportSettings { }
}

namespace CmnSys.SiteViews
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct EntryHolder { }
}

namespace CmnSys.Users
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct AccessInfo { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct AccessInfoInterop { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct AccessView { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Group { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Permissions { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Privileges { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct View { }
}

namespace Dev
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PtzPresetTour_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RuleDescription_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SetupInfo { }
}

namespace Dev.EntityInfoPtz
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PtzNamedPattern_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PtzNamedPreset_t { }
}

namespace Eagle
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Bits { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeAccessControlCaps { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeAccessControlDoorFilterCaps { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeArchiveCaps { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeCameraCaps { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeDeviceCommandCaps { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeExternalAnalyticsCaps { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeExternalNotificationCaps { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeFaceWatchListCaps { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeFaceWatchListMatchingQualityCaps { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeMetadataRetentionCaps { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeServerInfoRuleCaps { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeServerInfoStorageCaps { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct aqz { }
    // The server capability bit set: a 24-byte block (BitSet allocates it so).
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct ash { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bxs { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bzg { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct dlo { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct tj { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct tk { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct tl { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct tn { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct ts { }
    // The group privilege bit set: a 24-byte block, like the other native bit sets.
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct wl { }
}

namespace Eagle.Fn.Detail
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct FnRemover { }
}

namespace GuiClr.App
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ClusterManagerNativeImpl { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ImportManagerNativeImpl { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RankManagerNativeImpl { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SiteSettingsNativeImpl { }
}

namespace GuiClr.LprWatchlistMgmt
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct LprWatchlistManagerNativeImpl { }
}

namespace LicensePlateInterface
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct WatchListSummary { }
}

namespace Media
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IRoiGeometryInterop { }
}

namespace NativeLayouts
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Blob16Long01 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Blob16Long03 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Blob16Long04 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Blob16Long05 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Blob16Long07 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Blob16Long13 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Blob16Long15 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Block16Slot05 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Block16Slot06 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct BocCore { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct BogCore { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct BoiCore { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct BokCore { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct BomCore { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct CharAllocator { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct DataStoreAuthenticationInfo { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct DgjHolder { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct DglHolder { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct HandlerBindingA { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct HandlerBindingB { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes105 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes107 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes42 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes75 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes76 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes77 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes81 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes85 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes86 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes89 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes90 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes91 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes93 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes95 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes96 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes97 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Layout16Bytes99 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct Layout24Bytes82 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct Layout24Bytes83 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct Layout24Bytes84 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record01 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record02 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record03 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record04 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record06 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record07 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record18 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record19 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record20 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record21 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record22 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record23 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record24 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record25 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record26 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record27 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record28 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record29 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record30 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record31 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record32 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record33 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record34 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record35 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record36 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record37 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout24Record38 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout8Bytes61 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout8Bytes62 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout8Bytes63 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout8Bytes64 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout8Bytes65 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Layout8Bytes70 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct LockInfo { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NarrowString { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NarrowStringValue
    {
        [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct _Bxty { }
    }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock115Size8 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock116Size8 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock117Size8 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock118Size8 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock119Size8 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock123Size8 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlock129Size16 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlock130Size16 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlock131Size16 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock16Item058 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock16Item073 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock16Item074 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock16Item075 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock16Item076 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock16Item078 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock32_127 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_01 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_02 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_05 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_06 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_07 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_08 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_09 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_10 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_18 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_20 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_23 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_24 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_25 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_26 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_27 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_28 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_29 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_30 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_31 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_32 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_33 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_34 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_35 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_36 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_37 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_38 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_39 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_40 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_41 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_42 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_44 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_45 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_46 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_49 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_54 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_55 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_56 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_57 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_58 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_59 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_60 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_74 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_78 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_81 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_82 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_83 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock64_85 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlock98Size16 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockEightyEight { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockEightyNine { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockEightySeven { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockFive { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockFortyFour { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockFourteen { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockNine { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockNinetyEight { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockNinetyOne { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockNinetySix { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockNinetyTwo { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockOneHundred { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockOneHundredEight { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockOneHundredSix { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockOneHundredThree { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockOneHundredTwentyFour { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeBlockOneHundredTwo { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeCallbackList { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeCppObject { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeSavedViewInfo { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpHolderA { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpHolderB { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpHolderC { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpHolderD { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpHolderE { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Opaque32Block033 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock010 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock011 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock014 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock015 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock016 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock017 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock018 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock019 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock020 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock030 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock033 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock034 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock035 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock036 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock037 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock038 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock039 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock040 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock041 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock042 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock043 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock044 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock045 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock046 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock047 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock048 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock049 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock050 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock051 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock052 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock054 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock055 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock056 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock059 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock064 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock065 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock066 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock067 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock068 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock069 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock070 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock084 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock088 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock091 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock092 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock093 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OpaqueBlock095 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_012 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_019 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_021 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_025 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_026 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_027 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_028 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_031 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_032 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_033 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_034 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_035 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_036 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_037 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_038 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_039 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_040 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_041 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_043 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_054 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_061 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_062 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_065 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_070 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_071 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_075 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_089 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_093 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_094 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_100 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_101 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_103 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_104 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_109 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_111 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct OpaqueBlock16_130 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock24_016 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock24_10 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct OpaqueBlock24_17 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PartA { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PartB { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RecordBrook { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RecordDawn { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RecordVapor { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountBlockA { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountBlockB { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountBlockC { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedA { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedB { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedBlockD { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedBlockH { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedC { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedD { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedE { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedF { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedG { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedH { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedI { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedJ { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedK { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedSetupBlock { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedTestBlock1 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedViewBlock1 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedViewBlock2 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedViewBlock3 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedViewBlock4 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedViewBlock5 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedViewBlock6 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RefCountedViewBlock7 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RequestCallbackHolder { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ResponseCallbackHolder { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SiteViewData { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct StdWString { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct WbHolder { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Wide80Block02Holder { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct WideCharAllocator { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct WideString { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct WideStringHolder { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct WideStringValue
    {
        [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct _Bxty { }
    }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct _Container_base0 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct _Container_base12 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct _Iterator_base12 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct azt { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bsw { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bsy { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bta { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bxu { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bxv { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct dho { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct dhp { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct dhq { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct dhs { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct dht { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct dkv { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct dkx { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct dkz { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct doe { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ecp { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct een { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct egk { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct egm { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ego { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct egq { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct egs { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct egu { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct egw { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ela { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct eld { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct elg { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct esg { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct etq { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ets { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct eub { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct exception_ptr { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fce { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fcj { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fcl { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fgg { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fgx { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fhq { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fji { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fjk { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fmo { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fmq { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fms { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fmu { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fqf { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fqh { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fqo { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fqv { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fwb { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fwe { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fwh { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fwr { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fwu { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fwv { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fxf { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fxh { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fxj { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fxl { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fxn { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fxp { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fxr { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fxt { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gck { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ioj { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ivg { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ivu { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct izt { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct izu { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct izy { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct izz { }
}

namespace Net
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct HttpAuthenticationChallenge_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct HttpCookie2_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct HttpCookieValue_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct HttpMultipartImpliedBoundary_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct HttpSetCookieValue_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct HttpWwwAuthenticate_t { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct auo { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct avt { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct avu { }
}

namespace Owl
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OwlWrapper1 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OwlWrapper2 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OwlWrapper3 { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OwlWrapper4 { }
}

namespace boost
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct OptionalValue { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ServerStatusPtr { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SiteObjectGroupWeakPtr { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct avx { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bzq { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ent { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ma { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct offset_separator { }
}

namespace boost.detail
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct CountedImpl { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct btx { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct bty { }
}

namespace boost.io.detail
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct FormatItem { }
}

namespace google.protobuf.eut
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct InnerMap { }
}

namespace msclr.interop.details
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ayi { }
}

namespace std
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeString { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ServerLoginInfoVector { }
}

namespace std.tr1
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct PermissionSet { }
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ClientUpgradeHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct CloudAnonymousClaimHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct CloudClaimHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct CloudClaimStatusHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct CloudUnclaimHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct CompleteHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct IAutoNativePtrDeleter { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct UpgradeResultHandleRef { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct bpk { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct bpl { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
public struct bqd { }

namespace CmnSys
{
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct DataFormatGidNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct LprChannelGidNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct LprWatchListGidNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct MapGidNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SavedViewGidNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SharedViewGidNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SharedViewSessionGidNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct WatchGroupGidNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct WatchItemGidNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct WebLinkGidNative { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct tb { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct uj { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct uk { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct um { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct un { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct uo { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct uq { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct us { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ut { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct uu { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct uv { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ux { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct uy { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct uz { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct va { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct vi { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct vj { }
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct vk { }
}
