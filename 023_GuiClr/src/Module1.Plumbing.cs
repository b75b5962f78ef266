using System;
using System.Runtime.InteropServices;

/// <summary>
/// Plumbing for the native times (Eagle.SysTime: 8 bytes of nanoseconds since the epoch, UTC, or
/// of a span) and for the native buffers that managed wrappers hand back.
/// </summary>
internal unsafe partial class Module1
{
    internal static long gui_SysTimeGetNanoSeconds(Eagle.SysTime* sysTime) => *(long*)sysTime;

    internal static void gui_SysTimeSetNanoSeconds(Eagle.SysTime* sysTime, long nanoSeconds) => *(long*)sysTime = nanoSeconds;

    /// <summary>
    /// Frees a native buffer taken from the native heap (as @new does); null is ignored.
    /// </summary>
    internal static void bjxc(sbyte* buffer)
    {
        if (buffer != null)
            Marshal.FreeHGlobal((IntPtr)buffer);
    }

    /// <summary>
    /// Frees a model's native callback list, if it has one, and clears the slot.
    /// </summary>
    internal static void ReleaseCallbackList(ref NativeLayouts.NativeCallbackList* pCbList)
    {
        if (pCbList != null)
            Marshal.FreeHGlobal((IntPtr)pCbList);
        pCbList = null;
    }

    /// <summary>
    /// A new native block holding a copy of the given one (null stays null); ReleaseNative frees it.
    /// </summary>
    internal static T* CopyNative<T>(T* source) where T : unmanaged
    {
        if (source == null)
            return null;
        T* copy = (T*)@new((ulong)sizeof(T));
        *copy = *source;
        return copy;
    }

    internal static void ReleaseNative<T>(ref T* p) where T : unmanaged
    {
        delete(p, (ulong)sizeof(T));
        p = null;
    }

    // The copies and releases of the native arguments that the call proxies hold.
    internal static NativeLayouts.OpaqueBlock16_104* bksb(NativeLayouts.OpaqueBlock16_104* target, NativeLayouts.OpaqueBlock16_104* source) { *target = *source; return target; }

    internal static NativeLayouts.OpaqueBlock16_103* bksc(NativeLayouts.OpaqueBlock16_103* target, NativeLayouts.OpaqueBlock16_103* source) { *target = *source; return target; }

    internal static NativeLayouts.OpaqueBlock16_109* bldh(NativeLayouts.OpaqueBlock16_109* target, NativeLayouts.OpaqueBlock16_109* source) { *target = *source; return target; }

    internal static CmnSys.Nodes.AddServerNodeResult_t* bmgd(CmnSys.Nodes.AddServerNodeResult_t* target, CmnSys.Nodes.AddServerNodeResult_t* source) { *target = *source; return target; }

    internal static void asdh(ref NativeLayouts.OpaqueBlock16_104* p) => ReleaseNative(ref p);

    internal static void asdf(ref NativeLayouts.OpaqueBlock16_103* p) => ReleaseNative(ref p);

    internal static void awwv(ref CmnSys.Nodes.AddServerNodeResult_t* p) => ReleaseNative(ref p);

    internal static void awuo(ref CmnClient.DeviceMgmt.Service.DmResult_t* p) => ReleaseNative(ref p);

    internal static void awup(ref DeviceMgmtNativeHandler* p) => ReleaseNative(ref p);

    internal static void awxn(ref CmnSys.Rpc.SiteViewItemRemoval* p) => ReleaseNative(ref p);

    internal static void awxl(ref CmnSys.Rpc.AddSiteViewItemResultData* p) => ReleaseNative(ref p);

    internal static void awxj(ref CmnSys.Rpc.TriggerMacroRpcResult_t* p) => ReleaseNative(ref p);

    internal static void awxh(ref CmnSys.Rpc.UpgradeResult_t* p) => ReleaseNative(ref p);

    internal static void awxf(ref CmnSys.Rpc.InstallerRemoval* p) => ReleaseNative(ref p);

    /// <summary>
    /// Frees a native object that a handle's remover owns (taken from the native heap, as @new
    /// does).
    /// </summary>
    internal static void DeleteNativeObject(void* p) => delete(p, 0);

    /// <summary>
    /// Frees the native state an owner holds, and its deleter, and empties both slots.
    /// </summary>
    internal static void ReleaseOwned<T, D>(ref T* pNative, ref D* pDeleter) where T : unmanaged where D : unmanaged
    {
        if (pNative != null)
            delete(pNative, (ulong)sizeof(T));
        pNative = null;
        if (pDeleter != null)
            delete(pDeleter, (ulong)sizeof(D));
        pDeleter = null;
    }

    // The native strings (std layout, read as Owl.Native does).
    internal static ulong GetStdStringSize(NativeLayouts.LockInfo* str) => Owl.Native.StringSize((std.o*)str);

    internal static sbyte* GetStdStringData(NativeLayouts.LockInfo* str) => Owl.Native.StringData((std.o*)str);

    internal static char* GetStdWStringData(NativeLayouts.StdWString* str) => Owl.Native.WStringData((std.br*)str);

    internal static void* NewArray(ulong size) => Owl.Native.AllocateArray(size);

    internal static void DeleteArray(void* p) => Owl.Native.DeleteArray(p);

    // A native optional value (the optional's flag, then its value), as the device events hold
    // their object id: no state at all reads as no value.
    internal static bool HasOptionalValue(NativeLayouts.OpaqueBlock16_130* optional) => optional != null && *(byte*)optional != 0;

    internal static uint* GetOptionalValue(NativeLayouts.OpaqueBlock16_130* optional) => (uint*)((byte*)optional + sizeof(uint));

    internal static uint GetUInt32Value(uint* value) => *value;

    // The GC handle slots (EagleStructs.cs): a copy holds its own handle to the same target, and
    // each slot frees its own and is left empty.
    private static T* CopyGcHandleSlot_<T>(T* target, T* source) where T : unmanaged
    {
        long handle = *(long*)source;
        *(long*)target = handle == 0 ? 0 : GCHandle.ToIntPtr(GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(handle)).Target)).ToInt64();
        return target;
    }

    private static void FreeGcHandleSlot_<T>(T* slot) where T : unmanaged
    {
        long handle = *(long*)slot;
        if (handle != 0)
            GCHandle.FromIntPtr(new IntPtr(handle)).Free();
        *(long*)slot = 0;
    }

    internal static GetUsersByQueryHandlerRoot* CopyGcHandleA(GetUsersByQueryHandlerRoot* target, GetUsersByQueryHandlerRoot* source) => CopyGcHandleSlot_(target, source);

    internal static void FreeGcHandleA(GetUsersByQueryHandlerRoot* slot) => FreeGcHandleSlot_(slot);

    internal static GetIdentityPhotoHandlerRoot* CopyGcHandleB(GetIdentityPhotoHandlerRoot* target, GetIdentityPhotoHandlerRoot* source) => CopyGcHandleSlot_(target, source);

    internal static void FreeGcHandleB(GetIdentityPhotoHandlerRoot* slot) => FreeGcHandleSlot_(slot);

    internal static UnsubscribeDoorEventsHandlerRoot* CopyGcHandleC(UnsubscribeDoorEventsHandlerRoot* target, UnsubscribeDoorEventsHandlerRoot* source) => CopyGcHandleSlot_(target, source);

    internal static void FreeGcHandleC(UnsubscribeDoorEventsHandlerRoot* slot) => FreeGcHandleSlot_(slot);

    internal static SubscribeDoorEventsHandlerRoot* CopyGcHandleD(SubscribeDoorEventsHandlerRoot* target, SubscribeDoorEventsHandlerRoot* source) => CopyGcHandleSlot_(target, source);

    internal static void FreeGcHandleD(SubscribeDoorEventsHandlerRoot* slot) => FreeGcHandleSlot_(slot);

    internal static UpdateConnectionHandlerRoot* CopyGcHandleE(UpdateConnectionHandlerRoot* target, UpdateConnectionHandlerRoot* source) => CopyGcHandleSlot_(target, source);

    internal static void FreeGcHandleE(UpdateConnectionHandlerRoot* slot) => FreeGcHandleSlot_(slot);

    internal static GetGroupsHandlerRoot* CopyGcHandleF(GetGroupsHandlerRoot* target, GetGroupsHandlerRoot* source) => CopyGcHandleSlot_(target, source);

    internal static void FreeGcHandleF(GetGroupsHandlerRoot* slot) => FreeGcHandleSlot_(slot);

    internal static GrantDoorAccessHandlerRoot* CopyGcHandleG(GrantDoorAccessHandlerRoot* target, GrantDoorAccessHandlerRoot* source) => CopyGcHandleSlot_(target, source);

    internal static void FreeGcHandleG(GrantDoorAccessHandlerRoot* slot) => FreeGcHandleSlot_(slot);

    // The firmware versions record (Dev.FirmwareVersionsInfo_t) is copied and cleared as its bytes.
    internal static void CopyFirmwareVersionsInfo(Dev.FirmwareVersionsInfo_t* target, Dev.FirmwareVersionsInfo_t* source) => *target = *source;

    internal static void DestroyFirmwareVersionsInfo(Dev.FirmwareVersionsInfo_t* target) => *target = default(Dev.FirmwareVersionsInfo_t);

    // The directory view arguments the invoke proxies copy (ViewInvokeProxies.cs): the
    // blocks as bksb/bksc copy them, freed as native blocks; a proxy's handler is let go.
    internal static NativeLayouts.OpaqueBlock16_103* CopyViewChangedParam(NativeLayouts.OpaqueBlock16_103* target, NativeLayouts.OpaqueBlock16_103* source) => bksc(target, source);

    internal static NativeLayouts.OpaqueBlock16_104* CopyViewClosedParam(NativeLayouts.OpaqueBlock16_104* target, NativeLayouts.OpaqueBlock16_104* source) => bksb(target, source);

    internal static NativeLayouts.OpaqueBlock16_109* CopyOpaqueBlock(NativeLayouts.OpaqueBlock16_109* target, NativeLayouts.OpaqueBlock16_109* source) => bldh(target, source);

    internal static void DeleteViewChangedParam(ref NativeLayouts.OpaqueBlock16_103* p) => ReleaseNative(ref p);

    internal static void DeleteViewClosedParam(ref NativeLayouts.OpaqueBlock16_104* p) => ReleaseNative(ref p);

    internal static void ClearViewChangedHandler<T>(ref T handler) where T : class => handler = null;

    internal static void ClearViewClosedHandler<T>(ref T handler) where T : class => handler = null;
}
