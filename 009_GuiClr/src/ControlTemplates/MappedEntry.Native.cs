using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native new and delete the mapped combo boxes and their entries call (Owl.New and Owl.Delete
/// in the C++ source): a value copied into memory of its own (freed with Free), and an entry
/// disposed of and let go.
/// </summary>
internal unsafe partial class Module1
{
    internal static T* New<T>(T value) where T : unmanaged
    {
        T* p = (T*)Marshal.AllocHGlobal(sizeof(T));
        *p = value;
        return p;
    }

    internal static void Free(void* p)
    {
        if (p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    internal static void Delete<T>(ref T item) where T : class, IDisposable
    {
        item?.Dispose();
        item = null;
    }
}
