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

		/// <summary>
		/// A hash of the items in order, matching NullHandlingSequenceEqual: sequences it reports
		/// equal hash alike, and a null sequence hashes as 0.
		/// </summary>
		public static int NullHandlingSequenceHashCode<TSource>(this IEnumerable<TSource> items)
		{
			if (items == null)
			{
				return 0;
			}

			unchecked
			{
				int hash = 17;
				foreach (var item in items)
				{
					hash = hash * 31 + EqualityComparer<TSource>.Default.GetHashCode(item);
				}
				return hash;
			}
		}
	}
}
