using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eagle
{
    /// <summary>
    /// The native dictionary CheckBoxGroupPanel keeps (its m_idDict): opaque here, the panel only
    /// creates and frees it. Construct gives a zeroed native block that Module1.FreeAuto frees.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public unsafe struct Dictionary
    {
        private long _storage;

        internal static Dictionary* Construct()
        {
            return (Dictionary*)Module1.@new((ulong)sizeof(Dictionary));
        }
    }
}
