/*
 * Declares an 8-byte value type whose only content is a private long.
 */
using System.Runtime.InteropServices;

namespace google.protobuf.@internal
{
    /// <summary>
    /// Explicit Size 8 matches the single long field exactly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Mutex
    {
        private long state;
    }
}
