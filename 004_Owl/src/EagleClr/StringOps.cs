/*
 * Converts native standard strings to managed strings. Narrow strings are decoded as UTF-8 through
 * a temporary native char buffer; wide strings are copied straight from their character pointer.
 */
using System;
using System.Text;

namespace EagleClr
{
	internal class StringOps
	{
		public static unsafe string StdStringToSystemString(std.bq* utf8String)
		{
			// The buffer gets the source byte count plus two chars; UTF-8 never decodes to more
			// chars than bytes, so e.g. 10 bytes get 12 chars, 24 bytes.
			int charCount = (int)global::Module1.gxp(utf8String) + 2;
			ulong count = (ulong)charCount;
			ulong byteCount;
			// Doubling a count above long.MaxValue would overflow 64 bits, so the request
			// saturates instead of wrapping.
			if (count > long.MaxValue)
			{
				byteCount = ulong.MaxValue;
			}
			else
			{
				byteCount = count * 2uL;
			}
			string result;
			char* buffer = (char*)global::Module1.hka(byteCount);
			string text = null;
			try
			{
				int decodedCount = Encoding.UTF8.GetChars((byte*)global::Module1.gxq(utf8String), (int)global::Module1.gxp(utf8String), buffer, charCount);
				text = new string(buffer, 0, decodedCount);
			}
			catch (Exception)
			{
				// A decoding error gives an empty string instead of propagating the exception.
				result = string.Empty;
				return result;
			}
			global::Module1.hkq((void*)buffer);
			return text;
		}

		public static unsafe string StdWStringToSystemString(std.br* stdString)
		{
			return new string(global::Module1.gxi(stdString));
		}

		public StringOps()
		{
		}
	}
}
