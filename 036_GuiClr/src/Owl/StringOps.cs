/*
 * Turns native narrow and wide strings into .NET strings and checks e-mail syntax. Narrow strings
 * are decoded, as UTF-8 or with Encoding.Default, into a temporary char buffer that is allocated
 * with Module1.fpi and released with Module1.fit. A decoding exception yields an empty string.
 */
using System;
using System.Net.Mail;
using System.Text;

namespace Owl
{
    internal class StringOps
    {
        public static unsafe string StdStringToSystemString(std.StdString* utf8String)
        {
            // fpg supplies the source byte count. UTF-8 never yields more chars than bytes, so fpg
            // + 2 chars always fit; 10 bytes, for example, give 12 chars and 24 buffer bytes.
            int bufferLength = (int)Module1.fpg(utf8String) + 2;
            ulong count = (ulong)bufferLength;
            // Converts the char count to bytes at two bytes per char, saturating at ulong.MaxValue
            // instead of wrapping.
            ulong byteCount = count <= (ulong)long.MaxValue ? count * 2ul : ulong.MaxValue;
            char* buffer = (char*)Module1.fpi(byteCount);
            string result;
            try
            {
                int charCount = Encoding.UTF8.GetChars((byte*)Module1.fis(utf8String), (int)Module1.fpg(utf8String), buffer, bufferLength);
                result = new string(buffer, 0, charCount);
            }
            catch (Exception)
            {
                return string.Empty;
            }
            Module1.fit((void*)buffer);
            return result;
        }

        public static unsafe string LocalStdStringToSystemString(std.StdString* localString)
        {
            int bufferLength = (int)Module1.fpg(localString) + 2;
            ulong count = (ulong)bufferLength;
            ulong byteCount = count <= (ulong)long.MaxValue ? count * 2ul : ulong.MaxValue;
            char* buffer = (char*)Module1.fpi(byteCount);
            string result;
            try
            {
                // Encoding.Default depends on the runtime and system settings, so the same bytes
                // can decode differently on other machines.
                int charCount = Encoding.Default.GetChars((byte*)Module1.fis(localString), (int)Module1.fpg(localString), buffer, bufferLength);
                result = new string(buffer, 0, charCount);
            }
            catch (Exception)
            {
                return string.Empty;
            }
            Module1.fit((void*)buffer);
            return result;
        }

        public static unsafe string StdWStringToSystemString(std.WideStdString* stdString)
        {
            // The char* string constructor stops at the first null char, so any text after an
            // embedded null is dropped.
            return new string(Module1.fph(stdString));
        }

        public static bool IsProperEmailString(string pEmailString)
        {
            try
            {
                // MailAddress also accepts display-name forms such as "Name <user@host>", so those
                // return true, while null, empty or malformed input throws and returns false.
                new MailAddress(pEmailString);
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
}
