/*
 * Declares the delegate types behind GUI events. Most delegates in App are unsafe because they
 * carry raw pointers to native structures such as Uuid, maps, vectors and strings.
 */
using System;

namespace GuiClr
{
    /// <summary>
    /// time is passed by reference, so a handler can change the caller's DateTime.
    /// </summary>
    public delegate void TimeDoubleHandler(ref DateTime time, double dbl);
}

namespace GuiClr.App
{
    // ChildPanelHandler: 019 (IChildPanel.cs) holds the current GuiClr.App.ChildPanelHandler, on IChildPanel.

    public unsafe delegate void DeviceChangeHandler(DeviceBoolMap_t* changed);

    public unsafe delegate void DvrClientLoginResultHandler(Eagle.Uuid* serverId, CmnClient.LoginResult_t* loginResult);

    public unsafe delegate void EagleLoggingInHandler(std.ServerLoginInfoVector* servers, bool bFirstLogin);

    public unsafe delegate void LinkChangedHandler(Eagle.Uuid* serverId, Eagle.Uuid* dataStoreId, CmnSys.Link_t* link, bool bAdded);

    public unsafe delegate void LoggingInHandler(UuidVect_t* servers, bool bFirstLogin);

    public unsafe delegate void PermissionsHandler(std.tr1.PermissionSet* added, std.tr1.PermissionSet* removed);

    public unsafe delegate void ServerStatusHandler(boost.ServerStatusPtr* status);

    public unsafe delegate void UuidChangeHandler(UuidBoolMap_t* changed);

    public unsafe delegate void UuidHandler(Eagle.Uuid* serverId);

    /// <summary>
    /// Has the same shape as UuidStringStringHandler but carries the two strings as native string
    /// pointers instead of managed strings.
    /// </summary>
    public unsafe delegate void UuidNativeStringStringHandler(Eagle.Uuid* serverId, std.NativeString* serverName, std.NativeString* kickingUser);

    public unsafe delegate void UuidStringStringHandler(Eagle.Uuid* serverId, string serverName, string kickingUser);

    public unsafe delegate void UuidTimeHandler(Eagle.Uuid* serverId, TimeSpan timeRemaining);

    /// <summary>
    /// Native counterpart of UuidTimeHandler: the remaining time arrives as a SysTime pointer
    /// rather than a TimeSpan.
    /// </summary>
    public unsafe delegate void UuidTimeNativeHandler(Eagle.Uuid* serverId, Eagle.SysTime* timeRemaining);
}
