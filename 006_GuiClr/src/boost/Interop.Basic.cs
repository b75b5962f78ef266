using System;
using System.Runtime.InteropServices;

namespace boost
{
    [StructLayout( LayoutKind.Sequential, Size = 16 )]
    public struct NativeBuffer
    {
        private long m_value;

        public static unsafe void ReleaseNative( NativeBuffer* buffer )
        {
            Module1.anrl( buffer );
        }
    }
}

[StructLayout( LayoutKind.Sequential, Size = 8 )]
internal struct GcHandleRef
{
    private long m_handle;

    public static unsafe void CopyHandle( GcHandleRef* target, GcHandleRef* source )
    {
        GCHandle sourceHandle = GCHandle.FromIntPtr( new IntPtr( source->m_handle ) );
        // Allocates a second, independent handle to the same target, so target and source must
        // each be freed on their own.
        IntPtr copy = GCHandle.ToIntPtr( GCHandle.Alloc( sourceHandle.Target ) );
        target->m_handle = copy.ToInt64();
    }

    public static unsafe void FreeHandle( GcHandleRef* handle )
    {
        GCHandle gcHandle = GCHandle.FromIntPtr( new IntPtr( handle->m_handle ) );
        gcHandle.Free();
        // Zeroed so a later read of this struct does not resolve a handle that is already freed.
        handle->m_handle = 0;
    }
}
