/*
 * Converts native strings into managed strings and checks e-mail syntax. The two byte-string
 * converters decode into a temporary native buffer and copy the result into a new string, while
 * the wide-string converter copies directly.
 */
using System;
using System.Text;
using std;

namespace Owl
{
    
    partial class StringOps
    {
        public static unsafe string StdStringToSystemString(o* utf8String)
        {
            char* pBuffer;

            var strSize = (int) Native.StringSize(utf8String);
            // The buffer holds strSize + 2 chars, and UTF-8 never decodes to more chars than
            // bytes. Example: a 10-byte string gives strLength 12 and allocSize 24 bytes, two per
            // char.
            var strLength = strSize + 2;
            ulong ulSize = (ulong) strLength;
            var allocSize = ulSize <= Int64.MaxValue ? (ulSize*2) : UInt64.MaxValue;

            pBuffer = (char*)Native.AllocateArray(allocSize);
            string retValue = null;
            try
            {
                // GetChars returns the number of chars written, which sets the new string's
                // length. Any decoding exception yields an empty string.
                int bytesWritten = Encoding.UTF8.GetChars((byte*) Native.StringData(utf8String), (int) Native.StringSize(utf8String), pBuffer, strLength);
                retValue = new String(pBuffer, 0, bytesWritten);
            }
            catch (Exception)
            {
                return String.Empty;
            }
            Native.DeleteArray(pBuffer);
            return retValue;
        }

        public static unsafe string LocalStdStringToSystemString(o* localString)
        {
            char* pBuffer;

            var strSize = (int) Native.StringSize(localString);
            var strLength = strSize + 2;
            ulong ulSize = (ulong) strLength;
            var allocSize = ulSize <= Int64.MaxValue ? (ulSize*2) : UInt64.MaxValue;

            pBuffer = (char*)Native.AllocateArray(allocSize);
            string retValue = null;
            try
            {
                // Same steps as above, but decoded with Encoding.Default, the platform's default
                // encoding.
                int bytesWritten = Encoding.Default.GetChars((byte*) Native.StringData(localString), (int) Native.StringSize(localString), pBuffer, strLength);
                retValue = new String(pBuffer, 0, bytesWritten);
            }
            catch (Exception)
            {
                return String.Empty;
            }
            Native.DeleteArray(pBuffer);
            return retValue;
        }

        public static unsafe string StdWStringToSystemString(br* stdString)
        {
            // new string(char*) copies up to the first null char.
            return new string(Native.WStringData(stdString));
        }

        /// <summary>
        /// MailAddress's constructor throws on null, empty or malformed input, so any exception
        /// means false.
        /// </summary>
        public static bool IsProperEmailString(string pEmailString)
        {
            try
            {
                new System.Net.Mail.MailAddress(pEmailString);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private StringOps()
        {
        }
    }

}
