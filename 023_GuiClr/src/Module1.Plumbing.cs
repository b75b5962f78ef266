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

    internal static bool IsInputViewSet<T>(ref T pVC) where T : class => pVC != null;

    internal static bool IsViewControlSet(ref Owl.IViewControlBase pIVC) => pIVC != null;
}
