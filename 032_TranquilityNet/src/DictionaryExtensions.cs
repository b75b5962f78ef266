using System.Collections.Generic;
using System.Linq;

namespace Tranquility.Net
{
    internal static class DictionaryExtensions
    {
	    /// <summary>
	    /// Equal when the counts match and every key maps to an equal value; two nulls count as
	    /// equal, one null does not.
	    /// </summary>
	    public static bool DictionaryEqual<TKey, TValue>(this IDictionary<TKey, TValue> dict1, IDictionary<TKey, TValue> dict2)
        {
            if (dict1 == null || dict2 == null)
            {
                return dict1 == dict2; // For null-refs, evaluates equal
            }

            // Values are compared with the default equality comparer, which handles null values.
            return dict1.Count == dict2.Count && dict1.Keys.All(dict2.Keys.Contains) && !dict2.Where(kv => !dict1.TryGetValue(kv.Key, out var v) || !EqualityComparer<TValue>.Default.Equals(kv.Value, v)).Any();
        }
    }
}
