/*
 * Turns native narrow and wide strings into .NET strings and checks e-mail syntax. The narrow
 * conversions decode the buffer's bytes into a temporary char buffer from Module1.gxr, using UTF-8
 * or the system default encoding. They then build a string from that buffer and free it with
 * Module1.grd.
 */
using System;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Text;
using std;

namespace NativeBridge;

internal class StringOps
{
    public unsafe static string StdStringToSystemString(NativeStringBuffer* utf8String)
    {
        string result = null;
        // Decoding never yields more chars than input bytes, so byte count plus 2 chars is enough.
        // For example, a 5-byte string gets a 7-char buffer of 14 bytes.
        int capacity = (int)Module1.gxp(utf8String) + 2;
        ulong count = (ulong)capacity;
        // Doubles the char count to get a byte size, saturating at ulong.MaxValue for counts above
        // long.MaxValue.
        ulong byteCount = count <= long.MaxValue ? count * 2uL : ulong.MaxValue;
        char* ptr = (char*)Module1.gxr(byteCount);
        try
        {
            int chars = Encoding.UTF8.GetChars((byte*)Module1.grc(utf8String), (int)Module1.gxp(utf8String), ptr, capacity);
            result = new string(ptr, 0, chars);
        }
        catch (Exception)
        {
            // Any decoding exception yields an empty string instead of propagating.
            return string.Empty;
        }
        Module1.grd(ptr);
        return result;
    }

    public unsafe static string LocalStdStringToSystemString(NativeStringBuffer* localString)
    {
        string result = null;
        int capacity = (int)Module1.gxp(localString) + 2;
        ulong count = (ulong)capacity;
        ulong byteCount = count <= long.MaxValue ? count * 2uL : ulong.MaxValue;
        char* ptr = (char*)Module1.gxr(byteCount);
        try
        {
            // Same steps as the UTF-8 version, but the bytes are decoded with Encoding.Default.
            int chars = Encoding.Default.GetChars((byte*)Module1.grc(localString), (int)Module1.gxp(localString), ptr, capacity);
            result = new string(ptr, 0, chars);
        }
        catch (Exception)
        {
            return string.Empty;
        }
        Module1.grd(ptr);
        return result;
    }

    public unsafe static string StdWStringToSystemString(NativeWString* stdString)
    {
        return new string(Module1.gxq(stdString));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsProperEmailString(string pEmailString)
    {
        try
        {
            // MailAddress throws on null, empty or malformed input, and each of those becomes
            // false; the parsed address itself is discarded.
            MailAddress mailAddress = new MailAddress(pEmailString);
        }
        catch (Exception)
        {
            return false;
        }
        return true;
    }

    private StringOps()
    {
    }
}
