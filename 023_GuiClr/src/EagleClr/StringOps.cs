/*
 * Converts native strings to managed ones. A native UTF-8 string is read through its size and data
 * helpers and decoded into a temporary native char buffer; a wide string is copied from its data
 * pointer.
 */
using System;

namespace EagleClr
{
	unsafe internal class StringOps
	{
		public static string StdStringToSystemString(NativeLayouts.LockInfo* utf8String)
		{
			// UTF-8 never decodes to more UTF-16 chars than input bytes, so 10 bytes need at most
			// 10 chars and this allocates 12.
			int bufferLength = (int)Module1.GetStdStringSize(utf8String) + 2;
			ulong elementCount = (ulong)bufferLength;
			ulong byteCount;
			if (elementCount <= long.MaxValue)
			{
				byteCount = elementCount * 2ul;
			}
			else
			{
				byteCount = ulong.MaxValue;
			}
			char* buffer = (char*)Module1.NewArray(byteCount);

			string result = null;
			try
			{
				int numChars = System.Text.Encoding.UTF8.GetChars((byte*)Module1.GetStdStringData(utf8String), (int)Module1.GetStdStringSize(utf8String), buffer, bufferLength);
				result = new string(buffer, 0, numChars);
			}
			catch (Exception)
			{
				return string.Empty;
			}

			Module1.DeleteArray((void*)buffer);
			return result;
		}

		public static string StdWStringToSystemString(NativeLayouts.StdWString* stdString)
		{
			return new string(Module1.GetStdWStringData(stdString));
		}
	}
}
