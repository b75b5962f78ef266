/*
 * String helpers that tolerate null. The Base64 pair converts through UTF-8 bytes and passes null
 * through, and the ordinal checks return false for a null receiver.
 */
using System;
using System.Text;

namespace Tranquility.Net
{
	public static class StringExtensions
	{
		public static string ToBase64String(this string value)
		{
			if (value == null)
			{
				return null;
			}

			var bytes = Encoding.UTF8.GetBytes(value);
			return Convert.ToBase64String(bytes);
		}

		public static string FromBase64String(this string value)
		{
			if (value == null)
			{
				return null;
			}

			// Throws FormatException when the input is not valid Base64.
			var bytes = Convert.FromBase64String(value);
			return Encoding.UTF8.GetString(bytes);
		}

		public static bool ContainsOrdinal(this string value, string check)
		{
			if (value == null)
			{
				return false;
			}

			return value.Contains(check);
		}

		public static bool StartsWithOrdinal(this string value, string check)
		{
			if (value == null)
			{
				return false;
			}

			return value.StartsWith(check, StringComparison.Ordinal);
		}

		public static int GetHashCodeOrdinal(this string value)
		{
			// Unlike the other helpers this one has no null check, so a null receiver throws.
			return value.GetHashCode();
		}
	}
}
