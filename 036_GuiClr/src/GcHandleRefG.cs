/*
 * Stores one GCHandle as an Int64 inside an 8-byte struct, with a copy that allocates a fresh
 * handle and a release that frees and zeroes it.
 */
using System;
using System.Runtime.InteropServices;

[System.Runtime.CompilerServices.NativeCppClassAttribute()]
[Microsoft.VisualC.MiscellaneousBitsAttribute( (1 | 64) )]
[Microsoft.VisualC.DebugInfoInPDBAttribute()]
[System.Runtime.InteropServices.StructLayoutAttribute( System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8 )]
internal struct GcHandleRefG
{

    private Int64 m_handle;

    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static unsafe void CopyGcHandle( GcHandleRefG * destination, GcHandleRefG * source )
    {
        GCHandle sourceHandle = GCHandle.FromIntPtr( new IntPtr( source->m_handle ) );
        // Copying the number alone would leave two structs freeing one handle.
        IntPtr copy = GCHandle.ToIntPtr( GCHandle.Alloc( sourceHandle.Target ) );
        destination->m_handle = copy.ToInt64();
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static unsafe void FreeGcHandle( GcHandleRefG * handle )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr( new IntPtr( handle->m_handle ) );
        gcHandle.Free();
        // A zeroed struct can no longer be freed; FromIntPtr throws on 0.
        handle->m_handle = 0;
    }

}
