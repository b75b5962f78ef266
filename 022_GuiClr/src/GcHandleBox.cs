/*
 * Keeps a GCHandle as a raw eight-byte value so native code can hold a managed object: MarshalCopy
 * gives the destination its own new handle to the same target as the source, and MarshalDestroy
 * frees the handle and zeroes the field.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

[StructLayout(LayoutKind.Sequential, Size = 8)]
unsafe struct GcHandleBox
{
    private long m_handle;

    public static unsafe void MarshalCopy(GcHandleBox* pThis, GcHandleBox* value)
    {
        var sourcePtr = new System.IntPtr(*((long*)value));
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        *((long*)pThis) = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target)).ToInt64();
    }

    public static unsafe void MarshalDestroy(GcHandleBox* pThis)
    {
        var handlePtr = new System.IntPtr(*((long*)pThis));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *((long*)pThis) = 0L;
    }
}
