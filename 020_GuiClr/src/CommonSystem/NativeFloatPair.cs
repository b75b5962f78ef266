/*
 * Holds one float in a struct whose sequential layout is fixed at 8 bytes, and CopyFrom passes
 * both struct pointers to Module1.jxl.
 */
using System.Runtime.InteropServices;

namespace CommonSystem
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeFloatPair
    {
        private float m_value;
        public unsafe static void CopyFrom(NativeFloatPair* pDestination, NativeFloatPair* pSource)
        {
            Module1.jxl(pDestination, pSource);
        }
    };
}
