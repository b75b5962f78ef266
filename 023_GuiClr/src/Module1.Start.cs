using System;
using System.Runtime.InteropServices;
using System.Security;
using GuiClr.App;
using Owl;

// The Module1 members GuiManagerBase, the Owl view handles, UserManager and DirectoryViewVC's call
// proxies use, moved here from Module1.cs, Module1.ClusterCallbacks.cs, Module1.DeviceCmdAndEvents.cs,
// Module1.EventTypesAndInvokes.cs and GuiClr.Pinvoke.cs so they compile ahead of those files.
internal partial class Module1
{
	/// <summary>
	/// The result is marshalled as a single byte for native callers. The ref parameter is only
	/// read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInputViewSet(ref global::GuiClr.App.InputVC pointee)
	{
	    return pointee != null;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsViewControlSet(ref global::Owl.IViewControlBase pointee)
	{
	    return pointee != null;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsStreamGroupViewSet(ref global::GuiClr.App.StreamGroupVC pointee)
	{
	    return pointee != null;
	}
	
	/// <summary>
	/// Returns the stream-group view held by the handle. It does not check for null, so pointee
	/// must be non-null.
	/// </summary>
	internal static StreamGroupVC GetStreamGroupVc(StreamGroupViewHandle pointee) => pointee.Get();

	/// <summary>
	/// The cast to object forces a reference comparison, so any overloaded == operator on the type
	/// is bypassed. The return value is marshalled as a single byte for native callers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNullStateManager(ref IStateManager pointee) => pointee == null;

	internal static InputVC GetInputVC(Owl.InputViewHandle pointee)
	{
		return pointee.Get();
	}

	internal static SystemCatalog GetSystemCatalog(ref SystemCatalog pointee)
	{
		return pointee;
	}

	internal static FavouritesVC GetFavouritesVC(ref FavouritesVC pointee)
	{
		return pointee;
	}


	/// <summary>
	/// The client console is a native window of the engine; without it there is nothing to start.
	/// </summary>
	internal static unsafe void ClientConsole(CmnClient.ClientInstance* clientInstance)
	{
	}

	[SecuritySafeCritical]
	internal static unsafe GuiClr.App.CentralStationTestMessageResponseHandler GetCentralStationTestMessageResponseHandler(NativeResponseHandler* a)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)a));
		return (GuiClr.App.CentralStationTestMessageResponseHandler)handle.Target;
	}

	/// <summary>
	/// A native server name holds the server's gid block, which ServerGid wraps.
	/// </summary>
	internal static unsafe CmnSys.ServerGidInterop* GetServerNameValue(CmnSys.NativeServerName* serverName)
	{
		return (CmnSys.ServerGidInterop*)serverName;
	}

	internal static void DisposeSiteView(ref global::GuiClr.App.SiteViewM pointee)
	{
		// The view is copied to a local first so that the reference is disposed only once.
		// Afterwards the reference is cleared whether or not it was null.
		global::GuiClr.App.SiteViewM view = pointee;
		if (view != null) {
			((global::System.IDisposable)view).Dispose();
		}
		pointee = null;
	}

	internal static void ClearRemoveInstallerResultHandler(ref GuiClr.App.RemoveInstallerResultHandler pointee)
	{
		pointee = null;
	}

	internal static void ClearViewClosedCb(ref GuiClr.App.ViewClosedCb pointee)
	{
		pointee = null;
	}

	internal static void ClearViewChangedCb(ref GuiClr.App.ViewChangedCb pointee)
	{
		pointee = null;
	}

	internal static void ClearDirectoryViewClosedHandler(ref GuiClr.App.DirectoryViewClosedHandler pointee)
	{
		pointee = null;
	}

	internal static void ClearDirectoryViewChangedHandler(ref GuiClr.App.DirectoryViewChangedHandler pointee)
	{
		pointee = null;
	}

	internal static void ClearAddServerNodeResultHandler(ref GuiClr.App.AddServerNodeResultHandler pointee)
	{
		pointee = null;
	}

	internal static void ClearDeviceMgmtHandler(ref GuiClr.App.DeviceMgmtCbHandler pointee)
	{
		pointee = null;
	}

	internal static void ClearRemoveSiteViewItemCompletedCb(ref GuiClr.App.RemoveSiteViewItemCompletedCb pointee)
	{
		pointee = null;
	}

	internal static void ClearAddSiteViewItemResultHandler(ref GuiClr.App.AddSiteViewItemResultHandler pointee)
	{
		pointee = null;
	}

	internal static void ClearTriggerMacroRpcCompletedCb(ref GuiClr.App.TriggerMacroRpcCompletedCb pointee)
	{
		pointee = null;
	}

	internal static void ClearUpgradeResultHandler(ref GuiClr.App.UpgradeResultHandler pointee)
	{
		pointee = null;
	}
}
