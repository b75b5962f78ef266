using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;

namespace EagleClr
{
    /// <summary>
    /// String utility class.
    /// </summary>
    class StringOps
    {
        #region Public Methods
        /// <summary>
        /// Converts a UTF-8 byte buffer to a managed string through a temporary UTF-16 buffer;
        /// returns String.Empty if conversion throws.
        /// </summary>
        unsafe public static string StdStringToSystemString(std.cp* utf8String)
        {

            char* pChars;
            String szChars;
            UInt64 cb;

            // Two extra chars of headroom; a UTF-8 sequence never decodes to more UTF-16 chars
            // than it has bytes, so the byte count plus two always fits.
            int size = (int)Module1.nrz(utf8String) + 2;

            /* always allocate enough space to hold the entire converted-to string */
            cb = (UInt64)size;
            // Doubling above this limit would wrap around, so the byte count is clamped instead.
            if (cb > 0x7fffffffffffffff)
            {
                cb = UInt64.MaxValue;
            }
            else
            {
                // Chars are two bytes each, so a 10-byte source gives size 12 and a 24-byte
                // buffer.
                cb = cb * 2;
            }
            pChars = (char*)Module1.qsi(cb);

            szChars = null;
            try
            {
                int charCount = Encoding.UTF8.GetChars(
                    (byte*)Module1.nsa(utf8String), // ptr to start of UTF-8 string buffer
                    (int)Module1.nrz(utf8String),   // # of chars in UTF-8 string
                    pChars,       // ptr to start of UTF-16 char buffer
                    size);        // size of the UTF-16 char buffer, in chars

                // Only charCount chars are copied, so any unused tail of the buffer is ignored.
                szChars = new string(pChars, 0, charCount);
            }
            catch (Exception e)
            {
                // On this path the buffer from qsi is returned before qtb runs.
                return String.Empty;
            }
            Module1.qtb(pChars);
            return (szChars);
        }

        unsafe public static string StdWStringToSystemString(std.cq* stdString)
        {
            return new string(Module1.nrs(stdString));
        }
        #endregion
    } // class StringOps
} // namespace EagleClr
