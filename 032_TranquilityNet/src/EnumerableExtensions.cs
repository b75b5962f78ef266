using System.Collections.Generic;
using System.Linq;

namespace Tranquility.Net
{
	internal static class EnumerableExtensions
	{
		/// <summary>
		/// Two nulls are equal; exactly one null is unequal.
		/// </summary>
		public static bool NullHandlingSequenceEqual<TSource>(this IEnumerable<TSource> first, IEnumerable<TSource> second)
		{
			if (first == null && second == null)
			{
				return true;
			}
			else if (first == null || second == null)
			{
				return false;
			}
			else
			{
				return first.SequenceEqual(second);
			}
		}
	}
}
