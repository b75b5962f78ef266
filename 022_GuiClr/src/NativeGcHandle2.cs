using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds a native GC handle for a managed object.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeGcHandle2
{
    /// <summary>
    /// Creates a new native object handle, which has the same lifetime as
    /// the given object.
    /// </summary>
    public static unsafe void CopyGcHandle(NativeGcHandle2 *pThis, NativeGcHandle2 *pAssign)
    {
        IntPtr pHandle = new IntPtr(pAssign->m_pHandle);
        // Allocates a fresh handle to the same target, so each copy must be freed separately; a
        // handle already in pThis is overwritten, not freed.
        pThis->m_pHandle = GCHandle.ToIntPtr(GCHandle.Alloc(GCHandle.FromIntPtr(pHandle).Target)).ToPointer();
    }

    /// <summary>
    /// Frees the handle.
    /// </summary>
    public static unsafe void FreeGcHandle(NativeGcHandle2 *pThis)
    {
        IntPtr pHandle = new IntPtr(pThis->m_pHandle);
        GCHandle.FromIntPtr(pHandle).Free();
        // Nulled so the struct no longer refers to the freed handle.
        pThis->m_pHandle = null;
    }

    #region Member data

    /// <summary>
    /// The handle itself.
    /// </summary>
    private unsafe void *m_pHandle;

    #endregion
}
