/*
 * Opaque 40-byte native wide string handled through pointers. CopyFrom and Release forward to
 * Module1, and StringOps builds a .NET string from the characters that Module1.gxq returns for it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std;

[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 40)]
[UnsafeValueType]
internal struct NativeWString
{
    private long m_data;

    [SpecialName]
    public unsafe static void CopyFrom(NativeWString* s, NativeWString* srcStr)
    {
        Module1.gsa(s, srcStr);
    }

    [SpecialName]
    public unsafe static void Release(NativeWString* target)
    {
        Module1.grw(target);
    }
}
