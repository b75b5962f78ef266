/*
 * Represents a 16-byte native value with no managed fields; copying and destroying it are both
 * forwarded to native code through PInvoke, taking pointers to storage the caller already owns.
 */
using System;

namespace Eagle
{
    [CLSCompliantAttribute( false )]
    [System.Runtime.CompilerServices.UnsafeValueTypeAttribute()]
    [Microsoft.VisualC.DebugInfoInPDBAttribute()]
    [Microsoft.VisualC.MiscellaneousBits( 64 )]
    [System.Runtime.CompilerServices.NativeCppClassAttribute()]
    [System.Runtime.InteropServices.StructLayoutAttribute( System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16 )]
    public struct NativeUuid
    {

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public static unsafe void CopyFrom( NativeUuid * destination, NativeUuid * source )
        {
            // Destination must be storage of the full 16 bytes, which receives the copy of source.
            PInvoke.Eagle_Uuid_Uuid_CopyCtor_( (void*) destination, (void*) source );
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public static unsafe void Destroy( NativeUuid * uuid )
        {
            PInvoke.Eagle_Uuid_Uuid_Dtor_( (void*) uuid );
        }

    }

}
