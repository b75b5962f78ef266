using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Eight-byte slot for a GCHandle stored as a 64-bit integer so native structures can hold it. A
/// nonzero value is an allocated handle, and MarshalDestroy resets the slot to 0.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
unsafe struct GcHandleSlot
{
    private long m_handle;

    /// <summary>
    /// Copying allocates a new handle to the same target. Each slot therefore owns its own handle
    /// and must be destroyed separately.
    /// </summary>
    public static unsafe void MarshalCopy(GcHandleSlot* pThis, GcHandleSlot* value)
    {
        var target2 = new System.IntPtr(*((long*)(value + 0/8)));
        System.Runtime.InteropServices.GCHandle target1 = (System.Runtime.InteropServices.GCHandle)target2;
        *((long*)(pThis + 0/8)) = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target1.Target)).ToInt64();
    }

    /// <summary>
    /// The slot must hold a live handle, because freeing a zero or already-freed handle throws.
    /// Zeroing the slot afterwards marks it as empty.
    /// </summary>
    public static unsafe void MarshalDestroy(GcHandleSlot* pThis)
    {
        var target1 = new System.IntPtr(*((long*)(pThis + 0/8)));
        System.Runtime.InteropServices.GCHandle target = (System.Runtime.InteropServices.GCHandle)target1;
        target.Free();
        *((long*)(pThis + 0/8)) = 0L;
    }
}
/// <summary>
/// Same layout and copy/destroy rules as GcHandleSlot.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
unsafe struct GcHandleBox
{
    private long m_handle;

    public static unsafe void MarshalCopy(GcHandleBox* pThis, GcHandleBox* value)
    {
        var target2 = new System.IntPtr(*((long*)(value + 0/8)));
        System.Runtime.InteropServices.GCHandle target1 = (System.Runtime.InteropServices.GCHandle)target2;
        *((long*)(pThis + 0/8)) = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target1.Target)).ToInt64();
    }

    public static unsafe void MarshalDestroy(GcHandleBox* pThis)
    {
        var target1 = new System.IntPtr(*((long*)(pThis + 0/8)));
        System.Runtime.InteropServices.GCHandle target = (System.Runtime.InteropServices.GCHandle)target1;
        target.Free();
        *((long*)(pThis + 0/8)) = 0L;
    }
}
