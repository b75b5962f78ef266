using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Same layout and copy/destroy rules as GcHandleSlot.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
unsafe struct GcHandleBox
{
    private long m_handle;

    public static unsafe void MarshalCopy(GcHandleBox* pThis, GcHandleBox* value)
    {
        var target2 = new System.IntPtr(*((long*)value));
        System.Runtime.InteropServices.GCHandle target1 = (System.Runtime.InteropServices.GCHandle)target2;
        *((long*)pThis) = ((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target1.Target)).ToInt64();
    }

    public static unsafe void MarshalDestroy(GcHandleBox* pThis)
    {
        var target1 = new System.IntPtr(*((long*)pThis));
        System.Runtime.InteropServices.GCHandle target = (System.Runtime.InteropServices.GCHandle)target1;
        target.Free();
        *((long*)pThis) = 0L;
    }
}
