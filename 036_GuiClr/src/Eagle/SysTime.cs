/*
 * Opaque 8-byte value; Assign passes its target and source pointers straight to Module1.fjb.
 */
using System.Runtime.InteropServices;

namespace Eagle
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SysTime
    {
        private long storage;

        public static unsafe void Assign(SysTime* target, SysTime* source)
        {
            Module1.fjb(target, source);
        }
    }
}
