/*
 * Turns native narrow and wide strings into .NET strings, decoding narrow ones as UTF-8 or with
 * the system default code page. It also checks whether a text parses as a mail address.
 */
using System;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Text;

namespace ViewerUi
{
	internal class StringOps
	{
		private StringOps()
		{
		}

		public unsafe static string StdStringToSystemString(std.StdString* utf8String)
		{
			string result = null;
			// dbf gives the byte count of the input, and two spare chars are added. A 5-byte input
			// gets room for 7 chars in a 14-byte buffer, which is enough because UTF-8 never
			// decodes to more chars than it has bytes.
			int charCount = (int)Module1.dbf(utf8String) + 2;
			int byteCount = charCount * 2;
			if ((uint)charCount > int.MaxValue)
			{
				byteCount = -1;
			}
			char* buffer = (char*)((void*)Module1.dbh((uint)byteCount));
			try
			{
				int chars = Encoding.UTF8.GetChars((byte*)Module1.cus(utf8String), (int)Module1.dbf(utf8String), buffer, charCount);
				result = new string(buffer, 0, chars);
			}
			catch (Exception)
			{
				// Any decoding failure returns an empty string instead of throwing.
				return string.Empty;
			}
			Module1.cut((void*)buffer);
			return result;
		}

		public unsafe static string LocalStdStringToSystemString(std.StdString* localString)
		{
			string result = null;
			int charCount = (int)Module1.dbf(localString) + 2;
			int byteCount = charCount * 2;
			if ((uint)charCount > int.MaxValue)
			{
				byteCount = -1;
			}
			char* buffer = (char*)((void*)Module1.dbh((uint)byteCount));
			try
			{
				int chars = Encoding.Default.GetChars((byte*)Module1.cus(localString), (int)Module1.dbf(localString), buffer, charCount);
				result = new string(buffer, 0, chars);
			}
			catch (Exception)
			{
				return string.Empty;
			}
			Module1.cut((void*)buffer);
			return result;
		}

		public unsafe static string StdWStringToSystemString(std.StdWString* stdString)
		{
			// The string constructor reads up to the first null char, so any text after an
			// embedded null is dropped.
			return new string(Module1.dbg(stdString));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsProperEmailString(string pEmailString)
		{
			try
			{
				// MailAddress throws on null, empty or malformed input, and the catch turns that
				// into false.
				new MailAddress(pEmailString);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
	}
}
