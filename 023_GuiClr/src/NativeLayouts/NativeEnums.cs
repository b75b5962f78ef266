// Native enums that 023 converts to and from its managed enums (the converters map them by name).

public enum ClientRefObjectType_t
{
    Panel,
    Server,
    WebLink,
    Device,
    Client,
    Map,
    View,
    SiteGroup,
    TextSource
}

namespace Eagle
{
    public enum Direction_t
    {
        _Forward,
        _Backward
    }
}

public enum DoorEventDetail_t
{
    DOOR_DETAIL_ACCESS_GRANTED,
    DOOR_DETAIL_ACCESS_GRANTED_PIN,
    DOOR_DETAIL_ACCESS_GRANTED_CARD,
    DOOR_DETAIL_ACCESS_GRANTED_CARD_AND_PIN,
    DOOR_DETAIL_ACCESS_GRANTED_DURESS,
    DOOR_DETAIL_ACCESS_GRANTED_NO_ENTRY,
    DOOR_DETAIL_ACCESS_GRANTED_ESCORT,
    DOOR_DETAIL_ACCESS_GRANTED_FIRST_PERSON,
    DOOR_DETAIL_ACCESS_GRANTED_REMOTE,
    DOOR_DETAIL_ACCESS_GRANTED_BIOMETRIC,
    DOOR_DETAIL_ACCESS_GRANTED_FACILITY_CODE,
    DOOR_DETAIL_ACCESS_GRANTED_ANTIPASSBACK_VIOLATION,
    DOOR_DETAIL_ACCESS_GRANTED_MOBILE
}

/// <summary>
/// The zoom tool the user picked for the image panels: none, zoom in, zoom out, pan, or PTZ (the
/// camera's own pan, tilt and zoom). The callers name the same states in several ways; those names
/// stand below as aliases of the five states.
/// </summary>
public enum ZoomState_t
{
    zoomStateNone,
    zoomStateZoomIn,
    zoomStateZoomOut,
    zoomStatePan,
    zoomStateMechanical,

    zoomNone = zoomStateNone,
    None = zoomStateNone,
    Normal = zoomStateNone,
    NotZoomed = zoomStateNone,
    StateNotZoomed = zoomStateNone,
    kUnzoomed = zoomStateNone,
    NO_ZOOM = zoomStateNone,
    ZOOM_STATE_NONE = zoomStateNone,
    ZOOM_STATE_DEFAULT = zoomStateNone,
    Zoom_Normal = zoomStateNone,
    ZoomIn = zoomStateZoomIn,
    ZOOM_STATE_ZOOMIN = zoomStateZoomIn,
    ZoomOut = zoomStateZoomOut,
    ZOOM_STATE_ZOOMOUT = zoomStateZoomOut,
    Pan = zoomStatePan,
    ZOOM_STATE_PAN = zoomStatePan,
    zoomMechanical = zoomStateMechanical,
    Ptz = zoomStateMechanical,
    PtzPanel = zoomStateMechanical,
    Zoom_PTZ = zoomStateMechanical,
    ZOOM_STATE_PTZ = zoomStateMechanical,
    Full = zoomStateMechanical,
    Mode_3d = zoomStateMechanical,
    SwitchToPTZStream = zoomStateMechanical,
    // 018 InputManager: the state that lights the controller's PTZ (PanZoom) light.
    PanZoom = zoomStateMechanical,
    // The analytics setup pages (021) put the panel back to no zoom while they show.
    VideoAware = zoomStateNone,
    Auto = zoomStateNone,
    // The analytics event pages (021) open the range of movement while a rule is edited and put
    // the panel back to no zoom after; the motion page's single-video zoom has no counterpart
    // here (a free value).
    NeutralState = zoomStateNone,
    CancelZoom = zoomStateNone,
    ZoomedOut = zoomStateNone,
    SingleVideo = 5
}

namespace CmnClient.Models
{
    public enum StreamMode_t
    {
        live,
        playback,
        sm_offline
    }
}

namespace CmnSys
{
    public enum SetTimeType_t
    {
        exact,
        closest
    }
}

namespace CmnSys.SavedViews
{
    public enum Creator_t
    {
        Unknown,
        Client,
        VirtualMatrix
    }

    public enum PlayState_t
    {
        Play,
        Pause
    }

    public enum SavedViewWindowStateType_t
    {
        maximized,
        normal,
        minimized
    }

    public enum StreamMode_t
    {
        live,
        playback,
        sm_offline
    }
}

namespace Dev
{
    public enum DeviceApiType_t
    {
    }

    public enum DeviceEncryptionMode_t
    {
    }

    public enum DeviceMfg_t
    {
    }

    public enum EntityType_t
    {
        ENTITY_CAMERA,
        ENTITY_MONITOR,
        ENTITY_MICROPHONE,
        ENTITY_SPEAKER,
        ENTITY_DIO_PIN_INPUT,
        ENTITY_DIO_PIN_OUTPUT,
        ENTITY_SERIALPORT,
        ENTITY_PTZ,
        ENTITY_ANALYTIC_CHANNEL,
        ENTITY_PRESENCE_DETECTOR,
        ENTITY_UNDEFINED,
        Door,
        Panel,
        Subpanel,
        Input
    }

    public enum FocusDiscreteAction_t
    {
    }

    public enum FormFactor_t
    {
    }

    public enum ImageEncoding_t
    {
    }

    public enum LensType_t
    {
    }

    public enum RootType_t
    {
    }
}

namespace Eagle
{
    public enum ApplicationType_t
    {
        Unknown,
        DaemonService,
        DaemonApp,
        Client,
        Player,
        CameraInstallerClient,
        CameraInstallerDaemon,
        SDK,
        AdminPanel,
        WebClient,
        MfgApp,
        VirtualMatrix,
        AnalyticsDaemonService,
        AnalyticsDaemonApp
    }
}

namespace Media
{
    /// <summary>
    /// A native media coding; its numbers are GuiClr.App.MediaCoding's (the coding set casts one
    /// into the other).
    /// </summary>
    public enum MediaCoding_t
    {
    }

    public enum AnomalyType_t
    {
        AnomalyType_MotionAbsenceBySpeed,
        AnomalyType_Unknown,
        AnomalyType_AnomalousSpeed,
        AnomalyType_AnomalousDirection,
        AnomalyType_ObjectPresence,
        AnomalyType_ActivityAnomalousSpeed,
        AnomalyType_ActivityAnomalousDirection,
        AnomalyType_ActivityObjectPresence,
        AnomalyType_ActivityMotionAbsence
    }

    public enum DetectionClass_t
    {
        DetectionClass_Unknown,
        DetectionClass_Person,
        DetectionClass_Vehicle,
        DetectionClass_Suspicious,
        DetectionClass_MaxValue
    }

    public enum DetectionSubclass_t
    {
        DetectionSubclass_VehicleUnknown,
        DetectionSubclass_Unknown,
        DetectionSubclass_HumanUnknown,
        DetectionSubclass_HumanBody,
        DetectionSubclass_HumanFace,
        DetectionSubclass_VehicleBicycle,
        DetectionSubclass_VehicleMotorcycle,
        DetectionSubclass_VehicleCar,
        DetectionSubclass_VehicleBoat,
        DetectionSubclass_VehicleTruck,
        DetectionSubclass_VehicleBus
    }

    public enum MotionState_t
    {
        MotionState_Unknown,
        MotionState_Moving,
        MotionState_Stopped
    }
}

namespace Net
{
    public enum ConnectionState_t
    {
        Disconnected,
        Initializing,
        Connected,
        LongFailed,
        FactoryDefault
    }
}
namespace CmnSys.AccessControl
{
    public enum DoorState_t
    {
        unknown,
        open,
        closed
    }

    public enum EntityType_t
    {
        Panel,
        Subpanel,
        Door,
        Input
    }
}

// The server's operating system and GPU kinds that ServerInfo reports (IServerInfo.OsType, .GpuType).
public enum OsType_t
{
}

namespace Hardware
{
    public enum GpuArchitecture_t
    {
    }
}

namespace CmnSys.Users
{
    /// <summary>
    /// The bit offsets of the native group privilege set; the same numbers as GuiClr.App's
    /// VmsGroupPrivilege, which callers cast into it.
    /// </summary>
    public enum VmsPrivilegesOffsets_t
    {
        AccessControlGrantDoor = 54
    }
}

namespace CmnClient.Input
{
    /// <summary>
    /// A native input action; its numbers are GuiClr.App.InputActionType's (InputVC casts one into
    /// the other).
    /// </summary>
    public enum InputAction_t
    {
    }
}

namespace CmnSys.SystemInfos
{
    /// <summary>
    /// The bit offsets of the native server capability set; the same numbers as GuiClr.App's
    /// ServerCap, which callers cast into it.
    /// </summary>
    public enum VmsServerCapsOffsets_t
    {
    }
}

namespace CmnSys.Packages
{
    /// <summary>
    /// The bit offsets of the native package attribute set; the same numbers as GuiClr.App's
    /// PackageAttribute, which callers cast into it.
    /// </summary>
    public enum VmsPackageAttributesOffsets_t
    {
    }
}
