using System;
using System.Runtime.InteropServices;
using System.Text;
using std;

namespace Owl
{
    /// <summary>
    /// Native memory and string plumbing for the Owl helpers: blocks come from the process heap,
    /// and std strings are read (and made) in their native layout (see std.o).
    /// </summary>
    internal static unsafe class Native
    {
        private const int k_inlineBytes = 16;
        private const int k_sizeOffset = 16;
        private const int k_capacityOffset = 24;

        public static void* New(ulong size) => (void*)Marshal.AllocHGlobal((IntPtr)(long)size);

        public static void Delete(void* p)
        {
            if (p != null)
                Marshal.FreeHGlobal((IntPtr)p);
        }

        public static void* AllocateArray(ulong size) => New(size);

        public static void DeleteArray(void* p) => Delete(p);

        /// <summary>
        /// The length in bytes, without the terminator.
        /// </summary>
        public static ulong StringSize(o* str) => *(ulong*)((byte*)str + k_sizeOffset);

        public static sbyte* StringData(o* str) => (sbyte*)Data_(str, 1);

        /// <summary>
        /// The wide string's characters, null-terminated.
        /// </summary>
        public static char* WStringData(br* str) => (char*)Data_(str, 2);

        /// <summary>
        /// Makes a native string holding text as UTF-8; free it with DeleteString.
        /// </summary>
        public static o* NewString(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
            o* str = (o*)New((ulong)sizeof(o));
            byte* p = (byte*)str;
            ulong capacity = bytes.Length < k_inlineBytes ? k_inlineBytes - 1 : (ulong)bytes.Length;
            byte* chars = p;
            if (bytes.Length >= k_inlineBytes)
            {
                chars = (byte*)New((ulong)bytes.Length + 1);
                *(byte**)p = chars;
            }
            Marshal.Copy(bytes, 0, (IntPtr)chars, bytes.Length);
            chars[bytes.Length] = 0;
            *(ulong*)(p + k_sizeOffset) = (ulong)bytes.Length;
            *(ulong*)(p + k_capacityOffset) = capacity;
            return str;
        }

        public static void DeleteString(o* str)
        {
            if (str == null)
                return;
            if (*(ulong*)((byte*)str + k_capacityOffset) >= k_inlineBytes)
                Delete(*(void**)str);
            Delete(str);
        }

        /// <summary>
        /// Feeds one argument, a native string, to a formatter block.
        /// </summary>
        public static void FormatArgument(boost.ob* formatter, o* arg)
        {
            NativeMethods.FormatArgument((EagleClr.Detail.Formatter*)formatter, StringOps.StdStringToSystemString(arg));
        }

        /// <summary>
        /// Short strings keep their characters in the first 16 bytes; longer ones point to them.
        /// </summary>
        private static void* Data_(void* str, int charSize)
        {
            ulong capacity = *(ulong*)((byte*)str + k_capacityOffset);
            return capacity >= (ulong)(k_inlineBytes / charSize) ? *(void**)str : str;
        }
    }
}
