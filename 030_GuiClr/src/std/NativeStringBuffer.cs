/*
 * Opaque 40-byte native string value that managed code handles through pointers. CopyFrom and
 * Release forward to Module1. StringOps passes it to Module1.gxp for the byte count and to
 * Module1.grc for the bytes it decodes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std;

[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 40)]
[UnsafeValueType]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct NativeStringBuffer
{
    [CLSCompliant(false)]
    [DebugInfoInPDB]
    [NativeCppClass]
    [MiscellaneousBits(65)]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct _Size_type_nosscl
    {
        /// <summary>
        /// The nested type holds eight bytes of storage and nothing else.
        /// </summary>
        private long m_value;
    }

    private long m_data;

    [SpecialName]
    public unsafe static void CopyFrom(NativeStringBuffer* target, NativeStringBuffer* source)
    {
        Module1.gra(target, source);
    }

    [SpecialName]
    public unsafe static void Release(NativeStringBuffer* target)
    {
        Module1.grb(target);
    }
}
