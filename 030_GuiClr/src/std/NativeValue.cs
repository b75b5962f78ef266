/*
 * Native value type with no declared size or fields. CopyFrom assigns one instance to another
 * through Module1.AssignPointer.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct NativeValue
{
    [SpecialName]
    public unsafe static void CopyFrom(NativeValue* s, NativeValue* srcStr)
    {
        Module1.AssignPointer(s, srcStr);
    }
}
