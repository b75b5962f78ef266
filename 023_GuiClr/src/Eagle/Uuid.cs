/*
 * Gives managed code opaque fixed-size native blocks. Each struct declares only its byte size,
 * plus at most one alignment field, and copying or destroying one is passed to a native function
 * through pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eagle
{
    /// <summary>
    /// Has no fields, so managed code sees 16 bytes whose contents only native code reads or
    /// writes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [CLSCompliant(false)]
    [UnsafeValueType]
    [NativeCppClass]
    public struct Uuid
    {
        [SpecialName]
        public static unsafe void CopyFrom(Uuid* self, Uuid* source) => NativeMethods.Eagle_Uuid_Copy(self, source);

        [SpecialName]
        public static unsafe void Release(Uuid* self) => NativeMethods.Eagle_Uuid_Destroy(self);
    }
}

namespace CmnSys
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [CLSCompliant(false)]
    [NativeCppClass]
    public struct Gid
    {
        /// <summary>
        /// Only gives the struct a long's alignment; the other bytes of the 16 are left to native
        /// code.
        /// </summary>
        private long m_alignment;

        [SpecialName]
        public static unsafe void CopyFrom(Gid* self, Gid* source) => NativeMethods.CmnSys_Gid_Copy(self, source);

        [SpecialName]
        public static unsafe void Release(Gid* self) => NativeMethods.CmnSys_Gid_Destroy(self);

        /// <summary>
        /// A 232-byte opaque block nested inside Gid; only its size and alignment are visible here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 232)]
        [NativeCppClass]
        [UnsafeValueType]
        internal struct Ident_t
        {
            private long m_alignment;
        }
    }
}
