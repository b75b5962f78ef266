using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Frees a block that @new allocated (the single-argument delete the glue calls).
    /// </summary>
    internal static void @delete(void* p)
    {
        if (p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>
    /// A SysTime's value: nanoseconds since the epoch, UTC (the eight bytes it holds).
    /// </summary>
    internal static long grn(Eagle.SysTime* sysTime)
    {
        return *(long*)sysTime;
    }

    /// <summary>
    /// Sets a SysTime to the given nanoseconds since the epoch.
    /// </summary>
    internal static void grl(Eagle.SysTime* sysTime, long nanoSeconds)
    {
        *(long*)sysTime = nanoSeconds;
    }

    /// <summary>
    /// True when the string reference holds a string (the empty string counts).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNonNullString(ref string value)
    {
        return value != null;
    }
}
