using System;
using System.Collections.Generic;
using NativeLayouts;

// The GuiClr.App names from SetupMotionCaps on, which GuiClrApp.Csharp.cs (InputActionType to
// SetupImageFormatCaps) stops short of. Only the members the callers name.
namespace GuiClr.App
{
    [Flags]
    public enum SetupMotionCaps : int
    {
        None = 0,
        Motion = 1,
        MotionRegions = 2,
        MotionRegionsSingle = 4,
        MotionRegionsModify = 8,
        GlobalSensitivity = 16,
        MotionMaskCell = 32,
        ClassifiedObject = 64
    }

    [Flags]
    public enum SetupNetworkCaps : int
    {
        SetupNetworkCapsNone = 0,
        SetupNetworkCapsAutoIpConfig = 1,
        SetupNetworkCapsManualIpConfig = 2,
        SetupNetworkCapsZeroConf = 4,
        SetupNetworkCapsHttp = 8,
        SetupNetworkCapsHttps = 16,
        SetupNetworkCapsRtsp = 32,
        SetupNetworkCapsMulticast = 64,
        SetupNetworkCapsEncryptionMode = 128
    }

    /// <summary>
    /// No caller tests a PTZ setup bit; the camera's PTZ features go through PtzCaps.
    /// </summary>
    [Flags]
    public enum SetupPtzCaps : int
    {
        None = 0
    }

    [Flags]
    public enum SetupSpeakerCaps : int
    {
        None = 0,
        DisableManualLinking = 1
    }

    /// <summary>
    /// Kinds of site-tree objects, in the order of the wire enum (group 0 to web link 4); map levels
    /// and buildings follow.
    /// </summary>
    public enum SiteObjectType : int
    {
        Group,
        Device,
        Map,
        View,
        WebLink,
        MapLevel,
        MapBuilding
    }

    public delegate void SiteViewIdHandler(SiteViewGid siteViewId);

    /// <summary>
    /// A session that ended: the site's name and the reason code.
    /// </summary>
    public delegate void SysStringErrorHandler(string siteName, int reason);

    unsafe delegate void TextSourceInfosUpdateHandler(OpaqueBlock16_040* pUpdate);

    public unsafe delegate void UpdateConnectionRspHandler(CmnSys.Rpc.UpdateConnectionNative* result, ConnectionInfoUpdateRspFn rspCb);

    public delegate void VideoIntercomHandler(DeviceGid deviceId);

    unsafe delegate void VideoIntercomNotificationHandler(Eagle.Uuid* deviceId);

    public unsafe delegate void ViewChangedWithCbHandler(int error, OpaqueBlock16_109* result, EagleClr.ErrorHandler handler);

    /// <summary>
    /// Whether live analytics boxes are drawn: none, those of moving objects, or all.
    /// </summary>
    public enum ViewLiveAnalyticsOption : int
    {
        None,
        Motion,
        All
    }

    unsafe delegate void WebLinkInfosUpdateHandler(OpaqueBlock16_041* pUpdate);

    public delegate void ZoomStateHandler(ZoomState_t oldState, ZoomState_t newState);
}

namespace EagleClr
{
    /// <summary>
    /// The kind of component an installer carries; no caller names a member.
    /// </summary>
    public enum ComponentInstallerType : int
    {
    }
}
