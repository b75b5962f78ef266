/*
 * Opaque layouts for native narrow and wide strings, 40 bytes each, plus a record type. Each
 * Assign and Destroy only forwards its pointers to a Module1 routine, and the Size values set how
 * much memory each instance reserves.
 */
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct StdString
    {
        private long storage;

        public static unsafe void Assign(StdString* target, StdString* source)
        {
            Module1.fiq(target, source);
        }

        public static unsafe void Destroy(StdString* value)
        {
            Module1.fir(value);
        }

        /// <summary>
        /// An 8-byte slot with no methods.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct _Size_type_nosscl
        {
            private long storage;
        }
    }

    /// <summary>
    /// NativeRecord declares no fields or size, so it has the one-byte size of an empty struct;
    /// Assign passes its pointers to Module1.CopyStateRef.
    /// </summary>
    internal struct NativeRecord
    {
        public static unsafe void Assign(NativeRecord* target, NativeRecord* source)
        {
            Module1.CopyStateRef(target, source);
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct WideStdString
    {
        private long storage;

        public static unsafe void Assign(WideStdString* target, WideStdString* source)
        {
            Module1.fjq(target, source);
        }

        public static unsafe void Destroy(WideStdString* value)
        {
            Module1.fjm(value);
        }
    }
}
