/*
 * Declares three more eight-byte GCHandle holders that match GcHandleBox member for member and
 * differ only in type name. Each stores the handle as a long so a native structure can embed it.
 * Every MarshalCopy allocates a handle that keeps its target alive, so each copy needs exactly one
 * matching MarshalDestroy.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Eight-byte GCHandle holder for native structures.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
unsafe struct GcHandleCell
{
    private long m_handle;

    /// <summary>
    /// Reads the source's eight bytes as a GCHandle, allocates a fresh normal handle to the same
    /// target and writes it over the destination, so the two cells never share a handle and each
    /// must be destroyed separately.
    /// </summary>
    public static unsafe void MarshalCopy(GcHandleCell* pThis, GcHandleCell* value)
    {
        var sourcePtr = new System.IntPtr(*((long*)value));
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        *((long*)pThis) = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target)).ToInt64();
    }

    public static unsafe void MarshalDestroy(GcHandleCell* pThis)
    {
        var handlePtr = new System.IntPtr(*((long*)pThis));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        // Free lets the target be collected, and the field is then zeroed. A later destroy on the
        // zeroed cell fails at the GCHandle conversion instead of freeing a stale handle.
        handle.Free();
        *((long*)pThis) = 0L;
    }
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
unsafe struct GcHandleRoot
{
    private long m_handle;

    public static unsafe void MarshalCopy(GcHandleRoot* pThis, GcHandleRoot* value)
    {
        var sourcePtr = new System.IntPtr(*((long*)value));
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        *((long*)pThis) = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target)).ToInt64();
    }

    public static unsafe void MarshalDestroy(GcHandleRoot* pThis)
    {
        var handlePtr = new System.IntPtr(*((long*)pThis));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *((long*)pThis) = 0L;
    }
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
unsafe struct GcHandleTag
{
    private long m_handle;

    public static unsafe void MarshalCopy(GcHandleTag* pThis, GcHandleTag* value)
    {
        var sourcePtr = new System.IntPtr(*((long*)value));
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        *((long*)pThis) = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target)).ToInt64();
    }

    public static unsafe void MarshalDestroy(GcHandleTag* pThis)
    {
        var handlePtr = new System.IntPtr(*((long*)pThis));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *((long*)pThis) = 0L;
    }
}
