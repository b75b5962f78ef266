/*
 * Exposes an opaque 88-byte native value to managed code and hands its copying and destruction to
 * native entry points through PInvoke, so callers work with raw pointers to storage they already
 * hold rather than copying the struct by value.
 */
using System;

namespace CmnSys
{
    [CLSCompliantAttribute( false )]
    [System.Runtime.CompilerServices.NativeCppClassAttribute()]
    [System.Runtime.InteropServices.StructLayoutAttribute( System.Runtime.InteropServices.LayoutKind.Sequential, Size = 88 )]
    [System.Runtime.CompilerServices.UnsafeValueTypeAttribute()]
    [Microsoft.VisualC.MiscellaneousBitsAttribute( 64 )]
    [Microsoft.VisualC.DebugInfoInPDBAttribute()]
    public struct DeviceAddress
    {

        /// <summary>
        /// The only declared field; the layout size supplies the remaining bytes.
        /// </summary>
        private Int64 m_data;

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public static unsafe void CopyFrom( DeviceAddress * destination, DeviceAddress * source )
        {
            PInvoke.CmnSys_DeviceAddress_DeviceAddress_CopyCtor_( (void*) destination, (void*) source );
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public static unsafe void Destroy( DeviceAddress * address )
        {
            PInvoke.CmnSys_DeviceAddress_DeviceAddress_Dtor_( (void*) address );
        }

    }

}
