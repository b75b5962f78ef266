/*
 * Opaque native blocks of 16 and 152 bytes, each declaring a single long but reserving its full
 * Size through StructLayout. Their Destroy and Assign methods only forward pointers to Module1
 * routines.
 */
using System.Runtime.InteropServices;

namespace boost
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ScopedBlock
    {
        private long storage;

        public static unsafe void Destroy(ScopedBlock* block)
        {
            Module1.fjk(block);
        }
    }
}

namespace boost.io.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 152)]
    internal struct FormatState
    {
        private long storage;

        public static unsafe void Assign(FormatState* target, FormatState* source)
        {
            Module1.drv(target, source);
        }

        public static unsafe void Destroy(FormatState* state)
        {
            Module1.drq(state);
        }
    }
}
