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
}
