/*
 * Declares a sequential struct fixed at 16 bytes, whose static helper passes a pointer to it to
 * Module1.anrl.
 */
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
