/*
 * Represents a 16-byte native identifier as an opaque managed struct. Its two static helpers pass
 * pointers to Module1, either to copy one identifier over another or to release one in place.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Eagle;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[UnsafeValueType]
[CLSCompliant(false)]
public struct Uuid
{
    [SpecialName]
    public unsafe static void CopyFrom(Uuid* target, Uuid* W)
    {
        Module1.hby(target, W);
    }

    [SpecialName]
    public unsafe static void Release(Uuid* target)
    {
        Module1.hbz(target);
    }
}
